/*
 * Camera component that, before each camera render, draws an assigned render texture through pass
 * 0 of its shader. Start skips setup when the quality settings turn bloom off; otherwise it loads
 * the shader, checks support and builds a DontSave material. OnDisable destroys that material, and
 * OnPreRender rebuilds it when it is missing.
 */
using System;
using UnityEngine;
[System.Serializable]
[UnityEngine.AddComponentMenu("Image Effects/Mobile Doodle Lanvora")]
[UnityEngine.RequireComponent(typeof(Camera))]
[UnityEngine.ExecuteInEditMode]
public class MobileDoodleLanvora : MonoBehaviour
{
    [UnityEngine.Range(0.0f, 1.5f)]
    public float threshhold = 0.25f;
    [UnityEngine.Range(0.0f, 2.5f)]
    public float intensity = 0.75f;
    public Shader bloomShader;
    /// <summary>
    /// When unassigned, OnPreRender binds and draws nothing.
    /// </summary>
    public RenderTexture render_texture;
    private Material apply;
    private RenderTextureFormat rtFormat = RenderTextureFormat.ARGBHalf;
    public virtual void Start() { 
        if (RenderSettingsMy.s_instance != null && RenderSettingsMy.s_instance.GetQualityInfo() != null && !RenderSettingsMy.s_instance.GetQualityInfo().use_bloom) enabled = false;
        else { 
        FindShaders();
        CheckSupport();
        CreateMaterials();
    }}
    public virtual void FindShaders() { 
        if (!bloomShader) bloomShader = Shader.Find("Hidden/MobileDoodleLanvora");
    }
    public virtual void CreateMaterials() { 
        if (!apply) {
        apply = new Material(bloomShader);
        apply.hideFlags = HideFlags.DontSave;
    }}
    public virtual bool Supported() { 
        return SystemInfo.supportsImageEffects && SystemInfo.supportsRenderTextures && bloomShader.isSupported;
    }
    public virtual bool CheckSupport() { 
        if (!Supported()) {
        enabled = false;
        return false;
    }
    
    rtFormat = SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.ARGBHalf) ? RenderTextureFormat.ARGBHalf : RenderTextureFormat.ARGB32;
    return true;
}
public virtual void OnDisable() { 
    if (apply) {
        // DestroyImmediate because the component runs in edit mode too, where Destroy is not
        // allowed.
        DestroyImmediate(apply);
        apply = null;
    }
}
public virtual void OnPreRender() { 
    // OnDisable destroyed the material; enabled again, it is made anew.
    if (!apply) CreateMaterials();
    if (render_texture) {
        apply.SetTexture("_Blur", render_texture);
        // A null destination makes Graphics.Blit target the screen backbuffer unless the camera
        // renders to a texture; the same texture is also bound as _Blur for the pass.
        Graphics.Blit(render_texture, null, apply, 0);
    }
}
}

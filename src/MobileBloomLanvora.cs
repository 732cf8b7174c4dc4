/*
 * Camera image effect that adds bloom. Start drops out when the quality settings turn bloom off;
 * otherwise it loads the shader, checks device support and builds a material. OnRenderImage then
 * runs a quarter-size copy through shader passes 1 and 2, and pass 0 combines the result with the
 * full image. The component owns the material, destroys it in OnDisable and rebuilds it on demand.
 */
using System;
using UnityEngine;
[System.Serializable]
[UnityEngine.AddComponentMenu("Image Effects/Mobile Bloom")]
[UnityEngine.RequireComponent(typeof(Camera))]
[UnityEngine.ExecuteInEditMode]
public class MobileBloomLanvora : MonoBehaviour
{
    [UnityEngine.Range(0.0f, 1.5f)]
    public float threshhold = 0.25f;
    [UnityEngine.Range(0.0f, 2.5f)]
    public float intensity = 0.75f;
    public Shader bloomShader;
    private Material apply;
    /// <summary>
    /// Set in CheckSupport: ARGBHalf where the device supports it, else ARGB32.
    /// </summary>
    private RenderTextureFormat rtFormat = RenderTextureFormat.ARGBHalf;
    public virtual void Start() { 
        if (RenderSettingsMy.s_instance != null && RenderSettingsMy.s_instance.GetQualityInfo() != null && !RenderSettingsMy.s_instance.GetQualityInfo().use_bloom) enabled = false;
        else { 
        FindShaders();
        CheckSupport();
        CreateMaterials();
    }}
    public virtual void FindShaders() { 
        if (!bloomShader) bloomShader = Shader.Find("Hidden/MobileBloomLanvora");
    }
    public virtual void CreateMaterials() { 
        if (!apply) {
        apply = new Material(bloomShader);
        // DontSave keeps the material out of saved scenes and away from automatic unloading, which
        // is why OnDisable destroys it itself.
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
        // DestroyImmediate, since the component also runs in edit mode, where Destroy is not
        // allowed.
        DestroyImmediate(apply);
        apply = null;
    }
}
public virtual void OnRenderImage(RenderTexture source, RenderTexture destination) { 
    // Checked every frame, so a quality change that turns bloom off disables the effect.
    if (RenderSettingsMy.s_instance != null && RenderSettingsMy.s_instance.GetQualityInfo() != null && !RenderSettingsMy.s_instance.GetQualityInfo().use_bloom) enabled = false;
    else { 
        if (!enabled) return;
        // OnDisable destroyed the material; enabled again, it is made anew.
        if (!apply) CreateMaterials();
        // Integer division to a quarter per side; for example, 1920x1080 gives 480x270.
        RenderTexture downsampled = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0, rtFormat);
        RenderTexture blured = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0, rtFormat);
        apply.SetVector("_Parameter", new Vector4(1.0f, 0.0f, threshhold, intensity));
        Graphics.Blit(source, downsampled, apply, 1);
        Graphics.Blit(downsampled, blured, apply, 2);
        apply.SetTexture("_Bloom", blured);
        Graphics.Blit(source, destination, apply, 0);
        // Released only after pass 0, which still reads the blurred texture through _Bloom.
        RenderTexture.ReleaseTemporary(downsampled);
        RenderTexture.ReleaseTemporary(blured);
    }}
}

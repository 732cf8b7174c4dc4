using UnityEngine;

/// <summary>
/// Holds the quality info of the scene; registers itself as s_instance in Awake.
/// </summary>
[System.Serializable]
public class RenderSettingsMy : MonoBehaviour{
	public static RenderSettingsMy s_instance;
	public QualityInfo quality_info = new QualityInfo();
	//--------------------------------------------------------------------------------------
	public virtual void Awake(){
		s_instance = this;
	}

	public virtual QualityInfo GetQualityInfo(){
		return quality_info;
	}
}//RenderSettingsMy

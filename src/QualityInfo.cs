/// <summary>
/// Rendering options of one quality level, read by the image effects.
/// </summary>
[System.Serializable]
public class QualityInfo{
	public bool use_bloom;
}//QualityInfo

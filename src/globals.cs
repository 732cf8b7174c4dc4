/// <summary>
/// Game-wide static state.
/// </summary>
[System.Serializable]
public class globals{
	/// <summary>
	/// Ads are on unless the game turns them off.
	/// </summary>
	public static bool s_has_ads = true;
	public static int s_level_static_batching_count;
	public static float s_level_static_batching_time;
	//--------------------------------------------------------------------------------------
	public static bool HasAds(){
		return s_has_ads;
	}
}//globals

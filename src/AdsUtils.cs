/*
 * Shows AdMob banners and interstitials only after a persisted per-ad skip counter reaches its
 * delay threshold. InitAds restores the counters from ObscuredPrefs once. UpdateFromGameData may
 * override the thresholds. The counters never reset, so once a threshold is reached, every later
 * request shows its ad. All state is static, so callers share one banner and one interstitial.
 * RequestInterstitial must load an interstitial before ShowInterstitial can display it.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using SocialAig;
using SocialAig.Wrappers;

[System.Serializable]
public class AdsUtils : MonoBehaviour{
	public static bool s_ad_visible = false;
	/// <summary>
	/// Set once the current interstitial has been shown; RequestInterstitial keeps an unshown
	/// interstitial and replaces a shown one.
	/// </summary>
	public static bool s_interstitial_used = false;
	public static int s_ads_banner_delay_cnt = 1;
	public static int s_ads_banner_show_cnt;
	public static int s_ads_inter_delay_cnt = 1;
	public static int s_ads_inter_show_cnt;
	
	public static bool s_ads_initialized;
	public static BannerView s_banner_view;
	public static InterstitialAd s_interstitial;
	//--------------------------------------------------------------------------------------
	public static void InitAds(){
		if (!globals.HasAds())
			return;
		if (s_ads_initialized)
			return;
		// Set before the counters are read, so repeated calls return early and cannot reload the
		// counters.
		s_ads_initialized = true;
		s_ads_banner_show_cnt = ObscuredPrefs.GetInt("s_ads_banner_show_cnt");
		s_ads_inter_show_cnt = ObscuredPrefs.GetInt("s_ads_inter_show_cnt");
	}
	
	public static void UpdateFromGameData(){
		if (!globals.HasAds())
			return;//no ads
		s_ads_banner_delay_cnt = GameDataWrapper.DeserializeKey("s_ads_banner_delay_cnt", s_ads_banner_delay_cnt);
		s_ads_inter_delay_cnt = GameDataWrapper.DeserializeKey("s_ads_inter_delay_cnt", s_ads_inter_delay_cnt);
	}
	
	public static void ShowAds(){
		if (!globals.HasAds())
			return;//no ads
		// With delay 1 and count 0, the first call raises the count to 1, saves it and returns;
		// the second call and all later ones show the banner.
		if (s_ads_banner_show_cnt < s_ads_banner_delay_cnt){
			s_ads_banner_show_cnt++;
			ObscuredPrefs.SetInt("s_ads_banner_show_cnt", s_ads_banner_show_cnt);
			return;
		}
		// An existing view is reused; a new view is built and loaded only after ClearBannerView
		// has dropped the old one or before any view exists.
		if (s_banner_view != null)
			s_banner_view.Show();
		else{
			string _id = "YOUR_BANNER_AD_UNIT_ID";
			s_banner_view = new BannerView(_id, AdSize.SmartBanner, AdPosition.Top);
			var request = new AdRequest.Builder()
							.AddTestDevice("DE3EA5B9B9D6CBE3BC2D6F63D00D3143")
							.AddTestDevice("4DA78CC1EAF59D057F5B88FFF877F4E4")
							.AddTestDevice("7BF02746830F4A82B640589D448FB471")
							.Build();
			s_banner_view.LoadAd(request);
		}
	}

	public static void HideAds(){
		if (s_banner_view != null)
			s_banner_view.Hide();
	}

	/// <summary>
	/// Destroys the banner and drops the reference, so the next ShowAds builds a new one.
	/// </summary>
	public static void ClearBannerView(){
		if (!globals.HasAds())
			return;//no ads
		if (s_banner_view != null)
			s_banner_view.Destroy();
		s_banner_view = null;
	}

	public static void RequestInterstitial(){
		if (!globals.HasAds())
			return;//no ads
		if (s_interstitial != null)	{
			// An interstitial that is still loaded and unshown is kept rather than requested
			// again.
			if (!s_interstitial_used)
				return;
			s_interstitial.Destroy();
			s_interstitial = null;
			s_interstitial_used = false;
		}

		// Initialize an InterstitialAd.
		string _id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		s_interstitial = new InterstitialAd(_id);
		// Create an ad request.
		var request = new AdRequest.Builder()
						.AddTestDevice("DE3EA5B9B9D6CBE3BC2D6F63D00D3143")
						.AddTestDevice("4DA78CC1EAF59D057F5B88FFF877F4E4")
						.AddTestDevice("7BF02746830F4A82B640589D448FB471")
						.Build();
		s_interstitial.LoadAd(request);
	}

	public static void ShowInterstitial(){
		if (!globals.HasAds())
			return;//no ads
		if (s_ads_inter_show_cnt < s_ads_inter_delay_cnt){
			s_ads_inter_show_cnt++;
			ObscuredPrefs.SetInt("s_ads_inter_show_cnt", s_ads_inter_show_cnt);
			return;
		}
		// If the ad has not loaded yet, or was already shown, the call does nothing and the chance
		// is lost until another call.
		if (s_interstitial != null && s_interstitial.IsLoaded() && !s_interstitial_used){
			s_interstitial.Show();
			s_interstitial_used = true;
		}
	}//ShowInterstitial
}//AdsUtils

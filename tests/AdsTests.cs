using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;
using SocialAig.Wrappers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Checks how AdsUtils paces its ads, using the ads SDK stub and the prefs stub that keeps values
/// for the whole run. All of this state is static, so the constructor puts back every field the
/// tests touch before each test. The assembly attribute above runs the tests one at a time, so no
/// two tests share that state.
/// </summary>
public class AdsTests{
	/// <summary>
	/// xUnit builds a new AdsTests for each test, so this reset runs before every test. Both delays
	/// start at 1, and both prefs counters start at 0.
	/// </summary>
	public AdsTests(){
		globals.s_has_ads = true;
		AdsUtils.s_ads_initialized = false;
		AdsUtils.s_banner_view = null;
		AdsUtils.s_interstitial = null;
		AdsUtils.s_interstitial_used = false;
		AdsUtils.s_ads_banner_delay_cnt = 1;
		AdsUtils.s_ads_inter_delay_cnt = 1;
		ObscuredPrefs.SetInt("s_ads_banner_show_cnt", 0);
		ObscuredPrefs.SetInt("s_ads_inter_show_cnt", 0);
		// One test points the data path at a temp file, so it is set back to the game_data.json
		// next to the tests here.
		GameDataWrapper.s_game_data_path = Path.Combine(System.AppContext.BaseDirectory, "game_data.json");
	}

	[Fact]
	public void BannerIsSkippedUntilTheDelayThenShownAndReshown(){
		AdsUtils.InitAds();
		AdsUtils.UpdateFromGameData();
		// Relies on the game_data.json next to the tests giving a banner delay of 3.
		Assert.Equal(3, AdsUtils.s_ads_banner_delay_cnt);
		// Each of the first three calls adds one to the stored counter but builds no banner.
		for (int i = 1; i <= 3; i++){
			AdsUtils.ShowAds();
			Assert.Null(AdsUtils.s_banner_view);
			Assert.Equal(i, ObscuredPrefs.GetInt("s_ads_banner_show_cnt"));
		}
		// The fourth call builds and loads the banner; its request carries three test devices.
		AdsUtils.ShowAds();
		var _banner = AdsUtils.s_banner_view;
		Assert.True(_banner.on_screen);
		Assert.Equal(3, _banner.request.test_devices.Count);
		AdsUtils.HideAds();
		Assert.False(_banner.on_screen);
		// After HideAds, ShowAds shows the same view again instead of building a new one.
		AdsUtils.ShowAds();
		Assert.Same(_banner, AdsUtils.s_banner_view);
		Assert.True(_banner.on_screen);
	}

	[Fact]
	public void InitAdsLoadsTheCountersOnce(){
		ObscuredPrefs.SetInt("s_ads_banner_show_cnt", 2);
		ObscuredPrefs.SetInt("s_ads_inter_show_cnt", 4);
		AdsUtils.InitAds();
		// The second InitAds must not read the prefs again, so the 9 written here is never picked
		// up.
		ObscuredPrefs.SetInt("s_ads_banner_show_cnt", 9);
		AdsUtils.InitAds();
		Assert.Equal(2, AdsUtils.s_ads_banner_show_cnt);
		Assert.Equal(4, AdsUtils.s_ads_inter_show_cnt);
	}

	[Fact]
	public void InterstitialIsSkippedUntilItsOwnDelayThenShownOnce(){
		AdsUtils.InitAds();
		AdsUtils.UpdateFromGameData();
		AdsUtils.RequestInterstitial();
		var _ad = AdsUtils.s_interstitial;
		// With the delay from the game data, the first two calls only count. The third shows the
		// ad, and the fourth does not show it again.
		AdsUtils.ShowInterstitial();
		AdsUtils.ShowInterstitial();
		Assert.Equal(0, _ad.show_count);
		Assert.Equal(2, ObscuredPrefs.GetInt("s_ads_inter_show_cnt"));
		Assert.Equal(0, ObscuredPrefs.GetInt("s_ads_banner_show_cnt"));
		AdsUtils.ShowInterstitial();
		AdsUtils.ShowInterstitial();
		Assert.Equal(1, _ad.show_count);
		Assert.True(AdsUtils.s_interstitial_used);
	}

	[Fact]
	public void RequestInterstitialKeepsAnUnshownAdAndReplacesAShownOne(){
		// A delay of 0 lets the first ShowInterstitial go through.
		AdsUtils.s_ads_inter_delay_cnt = 0;
		AdsUtils.RequestInterstitial();
		var _ad = AdsUtils.s_interstitial;
		AdsUtils.RequestInterstitial();
		Assert.Same(_ad, AdsUtils.s_interstitial);
		AdsUtils.ShowInterstitial();
		AdsUtils.RequestInterstitial();
		Assert.True(_ad.destroyed);
		Assert.NotSame(_ad, AdsUtils.s_interstitial);
		Assert.False(AdsUtils.s_interstitial_used);
		Assert.True(AdsUtils.s_interstitial.IsLoaded());
	}

	[Fact]
	public void ClearBannerViewDestroysTheViewAndTheNextShowAdsBuildsANewOne(){
		AdsUtils.s_ads_banner_delay_cnt = 0;
		AdsUtils.ShowAds();
		var _banner = AdsUtils.s_banner_view;
		AdsUtils.ClearBannerView();
		AdsUtils.ShowAds();
		Assert.NotSame(_banner, AdsUtils.s_banner_view);
		Assert.True(AdsUtils.s_banner_view.on_screen);
		Assert.True(_banner.destroyed);
		Assert.False(_banner.on_screen);
	}

	[Fact]
	public void UpdateFromGameDataReadsBothDelaysAndKeepsAMissingOne(){
		GameDataWrapper.s_game_data_path = Path.GetTempFileName();
		File.WriteAllText(GameDataWrapper.s_game_data_path, "{\"s_ads_banner_delay_cnt\": 5, \"s_ads_inter_delay_cnt\": 6}");
		AdsUtils.UpdateFromGameData();
		Assert.Equal(5, AdsUtils.s_ads_banner_delay_cnt);
		Assert.Equal(6, AdsUtils.s_ads_inter_delay_cnt);
		// A file without the banner key leaves the banner delay at 5, and a deleted file leaves it
		// there too.
		File.WriteAllText(GameDataWrapper.s_game_data_path, "{\"s_ads_inter_delay_cnt\": 7}");
		AdsUtils.UpdateFromGameData();
		Assert.Equal(5, AdsUtils.s_ads_banner_delay_cnt);
		Assert.Equal(7, AdsUtils.s_ads_inter_delay_cnt);
		File.Delete(GameDataWrapper.s_game_data_path);
		AdsUtils.UpdateFromGameData();
		Assert.Equal(5, AdsUtils.s_ads_banner_delay_cnt);
	}

	[Fact]
	public void NothingHappensWithoutAds(){
		// With ads off, every call is a no-op. The stored banner count of 3 stays, and no ad
		// object is created.
		globals.s_has_ads = false;
		ObscuredPrefs.SetInt("s_ads_banner_show_cnt", 3);
		AdsUtils.InitAds();
		AdsUtils.UpdateFromGameData();
		AdsUtils.ShowAds();
		AdsUtils.RequestInterstitial();
		AdsUtils.ShowInterstitial();
		Assert.False(AdsUtils.s_ads_initialized);
		Assert.Equal(1, AdsUtils.s_ads_banner_delay_cnt);
		Assert.Equal(3, ObscuredPrefs.GetInt("s_ads_banner_show_cnt"));
		Assert.Equal(0, ObscuredPrefs.GetInt("s_ads_inter_show_cnt"));
		Assert.Null(AdsUtils.s_banner_view);
		Assert.Null(AdsUtils.s_interstitial);
	}
}//AdsTests

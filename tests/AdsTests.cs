using CodeStage.AntiCheat.ObscuredTypes;
using SocialAig.Wrappers;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests{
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
		GameDataWrapper.s_game_data_path = System.IO.Path.Combine(System.AppContext.BaseDirectory, "game_data.json");
	}

	[Fact]
	public void BannerIsSkippedUntilTheDelayThenShownAndReshown(){
		AdsUtils.InitAds();
		AdsUtils.UpdateFromGameData();
		Assert.Equal(3, AdsUtils.s_ads_banner_delay_cnt);
		for (int i = 1; i <= 3; i++){
			AdsUtils.ShowAds();
			Assert.Null(AdsUtils.s_banner_view);
			Assert.Equal(i, ObscuredPrefs.GetInt("s_ads_banner_show_cnt"));
		}
		AdsUtils.ShowAds();
		var _banner = AdsUtils.s_banner_view;
		Assert.True(_banner.on_screen);
		Assert.Equal(3, _banner.request.test_devices.Count);
		AdsUtils.HideAds();
		Assert.False(_banner.on_screen);
		AdsUtils.ShowAds();
		Assert.Same(_banner, AdsUtils.s_banner_view);
		Assert.True(_banner.on_screen);
	}
}//AdsTests

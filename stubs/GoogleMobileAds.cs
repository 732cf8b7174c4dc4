// Stand-in for the mobile ads SDK (GoogleMobileAds.Api): no network and nothing drawn. A loaded
// banner is on screen until hidden or destroyed; an interstitial is loaded after LoadAd, shown by
// Show and gone after Destroy. Each keeps what it was handed in public fields.
using System.Collections.Generic;

namespace GoogleMobileAds.Api{

public enum AdPosition{
	Top
}//AdPosition

public class AdSize{
	public static readonly AdSize SmartBanner = new AdSize();
}//AdSize

public class AdRequest{
	public List<string> test_devices = new List<string>();
	//--------------------------------------------------------------------------------------
	public class Builder{
		AdRequest m_request = new AdRequest();
		//----------------------------------------------------------------------------------
		public Builder AddTestDevice(string _device_id){
			m_request.test_devices.Add(_device_id);
			return this;
		}

		public AdRequest Build(){
			return m_request;
		}
	}//Builder
}//AdRequest

public class BannerView{
	public string ad_unit_id;
	public AdSize size;
	public AdPosition position;
	public AdRequest request;
	public bool on_screen;
	public bool destroyed;
	//--------------------------------------------------------------------------------------
	public BannerView(string _ad_unit_id, AdSize _size, AdPosition _position){
		ad_unit_id = _ad_unit_id;
		size = _size;
		position = _position;
	}

	public void LoadAd(AdRequest _request){
		request = _request;
		on_screen = true;
	}

	public void Show(){
		on_screen = request != null;
	}

	public void Hide(){
		on_screen = false;
	}

	public void Destroy(){
		destroyed = true;
		on_screen = false;
	}
}//BannerView

public class InterstitialAd{
	public string ad_unit_id;
	public AdRequest request;
	public int show_count;
	public bool destroyed;
	//--------------------------------------------------------------------------------------
	public InterstitialAd(string _ad_unit_id){
		ad_unit_id = _ad_unit_id;
	}

	public void LoadAd(AdRequest _request){
		request = _request;
	}

	public bool IsLoaded(){
		return request != null && !destroyed;
	}

	public void Show(){
		if (IsLoaded())
			show_count++;
	}

	public void Destroy(){
		destroyed = true;
	}
}//InterstitialAd

}

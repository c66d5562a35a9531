using UnityEngine;
using GoogleMobileAds.Api;
public class Admana : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RequestBanner();
	}
	void RequestBanner(){
		string ID="ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		// Banner anchored to the top; the request below loads it into this view.
		BannerView bannerView = new BannerView(ID,AdSize.Banner,AdPosition.Top);
		AdRequest request =  new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
}

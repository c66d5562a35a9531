/*
 * Creates a standard-size banner at the top of the screen through the Google Mobile Ads plugin
 * when the object starts, and destroys it with the object.
 */
using UnityEngine;
using GoogleMobileAds.Api;
public class Admana : MonoBehaviour {
	BannerView bannerView;

	// Use this for initialization
	void Start () {
		RequestBanner();
	}
	void RequestBanner(){
		string ID="ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		bannerView = new BannerView(ID,AdSize.Banner,AdPosition.Top);
		AdRequest request =  new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}
	void OnDestroy(){
		bannerView.Destroy();
	}
}

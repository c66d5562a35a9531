// Stand-in for the ad SDK (GoogleMobileAds.Api): no network call; a loaded banner is printed and counted until destroyed.
using System;

namespace GoogleMobileAds.Api {
	public enum AdPosition {
		Top
	}

	public class AdSize {
		public static readonly AdSize Banner = new AdSize();
		public override string ToString() => "320x50";
	}

	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class BannerView {
		public static BannerView loaded;
		public static int live;
		public string adUnitId;
		public AdSize size;
		public AdPosition position;

		public BannerView(string adUnitId, AdSize size, AdPosition position) {
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
		}

		public void LoadAd(AdRequest request) {
			loaded = this;
			live++;
			Console.WriteLine("banner: " + adUnitId + " " + size + " " + position);
		}

		public void Destroy() => live--;
	}
}

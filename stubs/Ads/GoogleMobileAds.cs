// Stand-in for the Google Mobile Ads service's BannerView, AdSize, AdRequest and CustomNativeEventArgs:
// no ad is fetched; loading a banner only writes out the unit, size and position that it loads. It is
// built with the game, whose own AdPosition it takes.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);

		public AdSize(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdSize adSize;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.adSize = adSize;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			Console.WriteLine("Banner " + adUnitId + " " + adSize.Width + "x" + adSize.Height + " " + position);
		}
	}

	public class CustomNativeEventArgs : EventArgs { }
}

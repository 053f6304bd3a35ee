// Stand-in for the GoogleMobileAds.Api ad service (not rebuilt): an interstitial loads at once,
// and Show prints that it was shown, then raises OnAdClosed as a player closing it would.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (!loaded) {
				return;
			}
			loaded = false;
			Console.WriteLine ("ad: interstitial shown");
			if (OnAdClosed != null) {
				OnAdClosed (this, EventArgs.Empty);
			}
		}

		public void Destroy ()
		{
			loaded = false;
		}
	}
}

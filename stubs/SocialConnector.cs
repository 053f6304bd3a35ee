// Stand-in for SocialConnector, the phone's share sheet: no phone here, so Share prints the text
// that the sheet would offer.
using System;

public static class SocialConnector
{
	public static void Share (string text, string url, string imagePath)
	{
		Console.WriteLine ("share: " + text);
	}
}

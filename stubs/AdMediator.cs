// Stand-in for the ad service, which is not rebuilt: it counts and reports each request and shows nothing.
using System;

public static class AdMediator
{
	public static int interstitials;

	public static void showInterstitial()
	{
		interstitials++;
		Console.WriteLine("AdMediator stand-in: interstitial requested, none shown");
	}
}

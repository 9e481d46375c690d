// Stand-in for the AdMob Android ad plug-in, which can't be had here: it shows no ads and prints
// one line for each thing that the game asks of the ad service.
using System;

public class AdMobAndroid
{
	public static void hideBanner(bool hide)
	{
		Console.WriteLine("AdMob: banner " + (hide ? "hidden" : "shown"));
	}

	public static void requestInterstital(string adUnitId)
	{
		Console.WriteLine("AdMob: interstitial requested for ad unit " + adUnitId);
	}

	public static void displayInterstital()
	{
		Console.WriteLine("AdMob: interstitial shown");
	}
}

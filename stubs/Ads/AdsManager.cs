// Stand-in for the level's calls into the LeadBolt and Heyzap ad networks: no ad is shown and
// nothing is paid; each call prints what it was asked.
using System;

public class AdsManager {

	public static void ShowLeadboltInterstial()
	{
		Console.WriteLine("LeadBolt: interstitial shown");
	}

	public static void ShowHeyzapInterstitial()
	{
		Console.WriteLine("Heyzap: interstitial shown");
	}
}

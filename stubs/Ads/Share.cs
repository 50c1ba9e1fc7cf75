// Stand-in for the start screen's calls into the AdMob and LeadBolt ad networks and the phone's
// share sheet: no ad is shown, nothing is paid and nothing is shared; each call prints what it was
// asked.
using System;

public class Share {

	public static void InitializeAdmob()
	{
		Console.WriteLine("AdMob: initialized");
	}

	public static void DisplayAdmob()
	{
		Console.WriteLine("AdMob: banner shown");
	}

	public static void leadBoltInstertitial()
	{
		Console.WriteLine("LeadBolt: interstitial shown");
	}

	public static void share()
	{
		Console.WriteLine("Share: share sheet opened");
	}
}

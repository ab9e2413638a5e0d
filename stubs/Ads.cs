// Stand-in for the ad services (AdMob, Chartboost, Leadbolt): it shows no ad and writes one line naming
// the ad asked for.
using System;

public static class AdsController {

	public static void  ShowAdmobInterstitial (){
		Console.WriteLine ("ad asked for: AdMob interstitial");
	}

	public static void  showChartboost (){
		Console.WriteLine ("ad asked for: Chartboost");
	}
}

public class AdsHandler {
	public static readonly AdsHandler Instance = new AdsHandler ();

	public void  ShowLeadboltInterstitial (){
		Console.WriteLine ("ad asked for: Leadbolt interstitial");
	}
}

// Stand-ins for the analytics and ad services: they print what they were asked to log or show.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance=new GoogleAnalytics();

	public void LogScreen(string title){
		Console.WriteLine("Analytics: screen \""+title+"\" logged");
	}
}

public static class AdmobVNTIS {
	public static void _showBanner(){
		Console.WriteLine("Ads: banner shown");
	}
}

public static class AdmobVNTIS_Interstitial {
	public static void _showInterstitial(){
		Console.WriteLine("Ads: interstitial shown");
	}
}

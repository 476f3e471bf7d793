// Stand-in for the ads plug-in's AdsManager (Leadbolt and Heyzap interstitials). An ad service can't be had
// here: it keeps its settings and says on standard output what it is asked to show or hide.
using System;

public class AdsManager
{
	static AdsManager shared;
	public float testAdDelay;
	public bool testMode = true, logger = true;
	public string LeadboltApiKey, HeyzapPublisherID;

	public static AdsManager SharedObject() => shared ??= new AdsManager();
	public void SetTestAdDelay(float delay) => testAdDelay = delay;
	public void DisableTestMode() => testMode = false;
	public void DisableLogger() => logger = false;
	public void Initialize() => Console.WriteLine("[ads] initialized, leadbolt key " + LeadboltApiKey + ", heyzap id " + HeyzapPublisherID + ", test mode " + testMode);
	public void ShowLeadboltInterstitial() => Console.WriteLine("[ads] leadbolt interstitial shown");
	public void HideLeadboltInterstitial() => Console.WriteLine("[ads] leadbolt interstitial hidden");
	public void ShowHeyzapInterstitial() => Console.WriteLine("[ads] heyzap interstitial shown");
}

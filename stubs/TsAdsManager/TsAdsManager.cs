// Stand-in for the ad service (AdMob and Chartboost interstitials). An ad service is not rebuilt:
// its calls show no ad.
public static class TsAdsManager
{
	public static void ShowAdmobInterstitial () { }
	public static void ShowChartboost () { }
}

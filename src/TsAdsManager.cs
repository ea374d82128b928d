/*
 * Sets up and shows ads. The first Start in a session is guarded by the static FirstTimeFlag. It
 * copies the inspector fields into static fields, creates an AdMob banner, loads an AdMob
 * interstitial, initialises Unity Ads and caches a Chartboost interstitial. The static show, hide
 * and store methods read only those static copies, so they depend on that first Start having run.
 * ShowUnityAd falls back to the AdMob interstitial when no Unity ad is ready.
 */
using UnityEngine;
using System;

public class TsAdsManager : MonoBehaviour
{

	[Header ("Google Ad Id's")]
	public string PSBannerID = string.Empty;
	
	[Space (8)]
	public string PSInterstitialID = string.Empty;   
	
	[Space (8)]
	public string PSUnityID = string.Empty;
	
	[Space (20)]
	public string GooglePackage = string.Empty;   

	[Header ("Apple Ad Id's")]
	
	[Space (8)]
	public string APBannerID = string.Empty;
	
	[Space (8)]
	public string APInterstitialID = string.Empty;
	
	[Space (8)]
	public string APUnityID = string.Empty;

	[Space (8)]
	public string AppleURL = string.Empty;  
	
	[Space (20)]
	public AMPosition BannerPosition;

	
	[Space (20)]
	public AccountName GameAccount;
	
	
	[Space (20)]
	public GameType GameGenre;

	public bool IOSBannerTest = false;

	static string AMInterstitialLoc = null;    
	static string AMBannerLoc = null;
	static string AndroidUnityIDLoc = null;
	static string IOSUnityIDLoc = null;
	static string AppleUrlLoc = null;    


	/// <summary>
	/// Enum values are kept as their names and compared with Equals, so renaming an enum member
	/// changes which branch runs.
	/// </summary>
	static string BannerPosLoc = null;   
	static string GooglePackageLoc = null;    
	static string AccountNameLoc = null;
	static string GameGenreLoc = null;
    static bool BannerTestLoc = false;

    /// <summary>
    /// Static, so a manager in a later scene skips setup and the banner and interstitial built the
    /// first time stay in use.
    /// </summary>
    public static bool FirstTimeFlag = false;
    public static GoogleMobileAds.Api.BannerView banner;
    public static GoogleMobileAds.Api.InterstitialAd interstitial;

    void Start()
    {
		if (!FirstTimeFlag) {

            FirstTimeFlag = true;

            BannerPosLoc = BannerPosition.ToString ();

            AccountNameLoc = GameAccount.ToString ();

            GameGenreLoc = GameGenre.ToString ();

			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			GooglePackageLoc = GooglePackage;
			
			
			InitializeAdmobBanner ();
			InitializeAdmobInterstitial ();
			InitializeUnityAds ();
			InitializeChartboost ();
		}
    }
    static void InitializeAdmobBanner()
    {

        // Any position name other than Top places the banner at the bottom.
        if (BannerPosLoc.Equals("Top"))
        {
			
			banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc,
            GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);

        }
        else
        {
			
			banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc,
            GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);
        }
        banner.LoadAd (createAdRequest ());
		banner.Show ();
    }

    public static void InitializeAdmobInterstitial()
    {
       
		// ShowAdmobInterstitial shows this single instance; nothing in this class creates another
		// after it is shown.
		interstitial = new GoogleMobileAds.Api.InterstitialAd (AMInterstitialLoc);
        interstitial.LoadAd (createAdRequest ());
    }

	public static void ShowAdmobInterstitial()
	{
		interstitial.Show ();
	}

    private static GoogleMobileAds.Api.AdRequest createAdRequest()
    {
        // A Game2D genre tags the request for child-directed treatment; every other genre sends a
        // plain request.
        if (GameGenreLoc.Equals("Game2D"))
        {

			return new GoogleMobileAds.Api.AdRequest.Builder().TagForChildDirectedTreatment(true).Build();
        }
        else if (GameGenreLoc.Equals("Game3D"))
        {

			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
        }
        else
        {
			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
        }
    }



    public static void VisibleAdmob()
    {
		banner.Show ();
    }

    public static void HideAdmob()
	{
			banner.Hide ();
	}

    public void InitializeUnityAds()
    {
        string GameIdIndex = null;
        

			GameIdIndex = AndroidUnityIDLoc;
	
		// Initialisation uses the Android Unity ID on every platform and is skipped where Unity
		// Ads is not supported.
		if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            UnityEngine.Advertisements.Advertisement.Initialize(GameIdIndex);
        }
    }


    public static void ShowUnityAd()
	{
		string GameIdIndex = null;
	
		GameIdIndex = AndroidUnityIDLoc;



		// If no Unity ad is ready, the AdMob interstitial loaded at start is shown instead.
		if (UnityEngine.Advertisements.Advertisement.IsReady())
		{

			UnityEngine.Advertisements.Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial ();
		}

	}


    private void InitializeChartboost()
    {
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    public static void ShowChartboost()
    {
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
    }


    public static void RateUs()
	{

        // Store pages are not opened while the exit dialog is active.
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
		Application.OpenURL("market://details?id=" + GooglePackageLoc);
        }

	}

	public static void LoadMoreFun()
	{
        if (!GameManager.Instance.b_ExitDialogEnable)
        {
            // The configured account name picks the store search; a name matching none of the
            // branches opens nothing.
            if (AccountNameLoc.Equals("JalvaNex"))
        {
            Application.OpenURL("market://search?q=pub:Example Games One");

        }

		else if (AccountNameLoc.Equals("DorralorStudio"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Two");

        }

		else if (AccountNameLoc.Equals("BrameFen"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Three");

        }

		else if (AccountNameLoc.Equals("TalriZa"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Four");

        }

		else if (AccountNameLoc.Equals("BrataLio"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Five");

        }

		else if (AccountNameLoc.Equals("SelvaLin"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Six");

        }
		else if (AccountNameLoc.Equals("RenbeBex"))
        {
            Application.OpenURL("market://search?q=pub:Example Games Seven");

        }
        }

    }



}

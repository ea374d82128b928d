/*
 * Tests of the menu scene, each begun by GameTest in a fresh menu: command lines go to Play, and
 * the checks read the text it returns, the shared flags of GameManager and TsAdsManager, and the
 * state of named objects. A button counts as locked when its tk2dButton is disabled.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Going to level 1 and back must log the menu load but no new play of BgSound, and exactly one
	/// object of that name may remain, so the music outlives loads without being doubled.
	/// </summary>
	[Fact]
	public void MenuMusicStartsOnceAndKeepsPlayingAcrossLoads()
	{
		Assert.True(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying);
		string again = Play("scene 1\nscene 0");
		Assert.Contains("load 0 0Menu", again);
		Assert.DoesNotContain("play BgSound", again);
		Assert.True(GameObject.Find("BgSound").GetComponent<AudioSource>().isPlaying);
		Assert.Single(Engine.All, o => o.name == "BgSound");
	}

	[Fact]
	public void PrivacyPanelLocksTheMenuAndOkUnlocksIt()
	{
		Play("tap privacy");
		Assert.True(Obj("PrivacyPanel").activeSelf);
		Assert.False(GameManager.Instance.privacyctr);
		Assert.False(Enabled("Play") || Enabled("RateUs") || Enabled("privacy"));
		// A command that changed nothing returns a "  (nothing)" line, so two of them show that
		// neither Play nor Escape acted while the panel is open.
		Assert.Equal("  (nothing)\n  (nothing)\n", Play("tap Play\nkey Escape"));
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Play("tap OK");
		Assert.False(Obj("PrivacyPanel").activeSelf);
		Assert.True(GameManager.Instance.privacyctr);
		Assert.True(Enabled("Play") && Enabled("RateUs") && Enabled("privacy"));
	}

	[Fact]
	public void PlayFillsTheLoadingBarThenLoadsLevel1()
	{
		Assert.Contains("show LoadingScreen", Play("tap Play"));
		Play("wait 1");
		float filled = Obj("Fill").GetComponent<tk2dClippedSprite>().ClipRect.width;
		Assert.InRange(filled, 0.3f, 0.5f);
		Assert.False(Obj("MainMenu").activeSelf);
		Assert.Contains("load 1 1Factory", Play("wait 2"));
		Assert.Equal(1, Engine.level);
	}

	[Fact]
	public void RateUsOpensTheStorePageButNotWhileTheExitDialogIsOpen()
	{
		Assert.Contains("open market://details?id=com.example.factory", Play("tap RateUs"));
		GameManager.Instance.b_ExitDialogEnable = true;
		Assert.DoesNotContain("open", Play("send Camera OnRateUs"));
	}

	[Fact]
	public void EscapeOpensTheExitDialogNoClosesItAndYesQuits()
	{
		Play("key Escape\nwait 0.5");
		// The third argument is the number of decimal places compared; the dialog stands at x 0
		// when open and at 10 once closed.
		Assert.Equal(0, Obj("ExitDialog").transform.position.x, 3);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Assert.False(Enabled("Play") || Enabled("RateUs") || Enabled("privacy"));
		Play("tap No\nwait 0.5");
		Assert.Equal(10, Obj("ExitDialog").transform.position.x, 3);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Assert.True(Enabled("Play") && Enabled("RateUs") && Enabled("privacy"));
		Assert.Contains("quit", Play("key Escape\ntap Yes"));
	}

	[Fact]
	public void StudioLogoIntroEndsInTheMenuObjectsStart()
	{
		// Set off to y 10 so that the menu's return to 0 after the intro can be seen.
		Obj("MainMenu").transform.position = new Vector3(0, 10, 0);
		Play("wait 0.1\nsend StudioLogo StartLogo\nwait 1.6");
		Assert.Equal(1, Obj("Studio").transform.localScale.x, 3);
		string end = Play("wait 2.2");
		Assert.Equal(0, Obj("MainMenu").transform.position.y, 3);
		Assert.Contains("play FSound", end);
	}

	[Fact]
	public void AdsManagerFollowsItsSettings()
	{
		Assert.Equal(GoogleMobileAds.Api.AdPosition.Bottom, TsAdsManager.banner.position);
		Assert.True(TsAdsManager.banner.shown);
		Assert.True(TsAdsManager.banner.request.childDirected);
		TsAdsManager.ShowUnityAd();
		Assert.Equal(1, TsAdsManager.interstitial.shown);

		// Cleared again, as in GameTest's constructor, before a second manager with other settings
		// is added; one frame later the static banner and interstitial follow those settings.
		TsAdsManager.FirstTimeFlag = false;
		TsAdsManager ads = new GameObject("Ads").AddComponent<TsAdsManager>();
		ads.BannerPosition = AMPosition.Top;
		ads.GameGenre = GameType.Game3D;
		ads.GameAccount = AccountName.BrameFen;
		Engine.Frame();
		Assert.Equal(GoogleMobileAds.Api.AdPosition.Top, TsAdsManager.banner.position);
		Assert.False(TsAdsManager.interstitial.request.childDirected);
		TsAdsManager.LoadMoreFun();
		Assert.Contains("open market://search?q=pub:Example Games Three", Engine.log);
	}
}

/*
 * Drives the public jobs of GirlGameConfigs, each through a fresh Game, and checks what the game
 * printed, the prefs it saved and the statics it holds. Each Game sits in a using declaration, so
 * Dispose restores the console, clears the device and cloud environment settings, and fails the
 * test if the output holds an exception. Device settings are set in the environment before the
 * Game is built, so they are in place when it starts. Game.Started waits one second so the login,
 * the welcome call and the menu popup have run before anything is checked. Doing cuts the output
 * down to what a single action printed.
 */
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>One test a job of GirlGameConfigs, run as the example runs it.</summary>
public class JobTests
{
    [Fact]
    public void StartUpAppliesTheCloudSettingsAndShowsTheMenuAd()
    {
        // Set before the start so it is read during the start-up, which is then expected to create
        // three local notifications and leave 1200 coins.
        System.Environment.SetEnvironmentVariable("DEVICE_NOTIFICATION", "Come back for 1200 coins");
        using var game = Game.Started();
        Assert.Contains("[PlayFab] LoginWithCustomID", game.Output);
        // The welcome call carries orientation 2 and the package name that the Game constructor
        // put in DEVICE_PACKAGE.
        Assert.Contains("\"FunctionName\":\"getWelcomeData\",\"FunctionParameter\":{\"myorientation\":\"2\",\"myID\":\"com.example.girlgame\"}", game.Output);
        // 30 is the ad-to-ad delay taken from the example's welcome data.
        Assert.Equal(30, game.Configs.AdtoAdDealy);
        Assert.Equal("https://games.example/exit.html", BribeviaMoreGames.ExitPageURL);
        Assert.Contains("[Unity] PopupsHeading text: Free coins for you!", game.Output);
        Assert.Contains("[Unity] MenuAdPopup shown", game.Output);
        Assert.Contains("[Android] createPlusButtons(market://details?id=com.example.girlgame)", game.Output);
        Assert.Equal(1200, Game.Coins);
        // Splitting on the call prefix gives one more piece than there are calls, so subtracting
        // one counts the notifications: four pieces means three calls.
        Assert.Equal(3, game.Output.Split("[Android] createLocalNotification(").Length - 1);
        Assert.Contains("[Billing] inventory of noads, unlocklevels, unlockcharacters, unlockall, freeresumes, discountpack", game.Output);

        // A click on the menu ad opens its store page. Sixteen seconds of waiting alone do not
        // reload the Menu scene; only closing the popup does.
        Assert.Contains("[Unity] open URL market://details?id=com.example.menuad", game.Doing(MenuAdPopup.Instance.OnAdClick));
        Assert.DoesNotContain("scene Menu", game.Doing(() => game.Wait(16)));
        Assert.Contains("[Unity] scene Menu loaded", game.Doing(MenuAdPopup.Instance.OnClose));
    }

    [Fact]
    public void LevelEndShowsAnAdThePopupsAndSendsTheHit()
    {
        using var game = Game.Started();
        game.ToLevel();
        // On level complete at level 2, one call shows an interstitial, the more-games image and
        // the rate popup, and sends the analytics hit tagged LC 2.
        string shown = game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lc));
        Assert.Contains("[AdMob] interstitial admob-interstitial-unit shown", shown);
        Assert.Contains("[Unity] MoreGamesImage image shown", shown);
        Assert.Contains("[Unity] RatePopup shown", shown);
        Assert.Contains("[Analytics] event LC 2", shown);
        Assert.Contains("open URL market://details?id=com.example.popup", game.Doing(game.Configs.PopupMoreGamesImageClick));
        // By 61 seconds after the shown interstitial, the next one has been loaded.
        Assert.Contains("[AdMob] interstitial admob-interstitial-unit loaded", game.Doing(() => game.Wait(61)));
    }

    [Fact]
    public void MenuLoadsTheAdNetworksAndCountsTheInstallOnce()
    {
        using var game = Game.Started();
        SceneManager.LoadScene("Menu");
        // The one-second wait gives the loads started by loadAdmobForMenu time to report before
        // the output is cut.
        string menu = game.Doing(() => { game.Configs.loadAdmobForMenu(); game.Wait(1); });
        Assert.Contains("[Android] showPlusButtons()", menu);
        Assert.Contains("\"FunctionName\":\"getInternalAds\"", menu);
        Assert.Contains("[AdMob] rewarded video admob-rewarded-unit loaded", menu);
        Assert.Contains("[UnityAds] initialised unity-game-id", menu);
        Assert.Contains("[Vungle] initialised vungle-app-id", menu);
        Assert.Contains("install to server", menu);
        // A second menu load must not report the install again, so the install is counted once per
        // run.
        Assert.DoesNotContain("install to server", game.Doing(() => { game.Configs.loadAdmobForMenu(); game.Wait(1); }));
    }

    [Fact]
    public void RewardedVideoGivesItsReward()
    {
        using var game = Game.Started();
        game.ToLevel();
        // Coins start at zero after the reset, so 1000 afterwards is exactly the coins1000 reward.
        // The watch-video popup stays active.
        game.Configs.showAnyRewardedVideo(GTARewardType.coins1000);
        Assert.Equal(1000, Game.Coins);
        Assert.True(WatchVideoPop.Instance.gameObject.activeSelf);
    }

    [Fact]
    public void PurchaseIsNotPaidUntilTheStoreSaysSo()
    {
        using var game = Game.Started();
        // No payment is marked for the store, so buying index 0 prints not paid and NoAdsDone is
        // never set to true.
        Assert.Contains("[Billing] purchase noads: not paid", game.Doing(() => game.Configs.PurchaseItem(0)));
        Assert.NotEqual("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
    }

    [Fact]
    public void RatingAddsTheCoinsItAnnouncesAndOpensTheStore()
    {
        using var game = Game.Started();
        // Answering yes grants 100 coins and records the rating twice: as the string pref "rated"
        // and as the int pref NewUI.rated.
        Assert.Contains("Coins 100 added..!", game.Doing(() => game.Configs.OnRateClicked("yes")));
        Assert.Equal(100, Game.Coins);
        Assert.Equal("true", PlayerPrefs.GetString("rated"));
        Assert.Equal(1, PlayerPrefs.GetInt(NewUI.rated));
        Assert.Contains("[Unity] open URL market://details?id=com.example.girlgame", game.Doing(game.Configs.rateNow));
    }

    [Fact]
    public void PromoCodeAsksTheDeviceAndAddsItsCoins()
    {
        using var game = Game.Started();
        // usePromoCode only asks the device for a code. The device's answer later arrives through
        // onPromoCode.
        Assert.Contains("[Android] showPromoCode(Enter your code, CODE)", game.Doing(() => game.Configs.usePromoCode("Enter your code", "CODE")));
        // "yes" is a code the example's data accepts. It is worth 275 coins and also refreshes the
        // totalcoins text on screen.
        game.Configs.onPromoCode("yes");
        Assert.Equal(275, Game.Coins);
        Assert.Equal("275", GameObject.Find("totalcoins").GetComponent<TextMesh>().text);
    }

    [Fact]
    public void SharingGoesToTheDevice()
    {
        using var game = Game.Started();
        Assert.Contains("[Android] shareWhatsapp(https://share.example/girlgame)", game.Doing(() => game.Configs.shareWhatsapp()));
        Assert.Contains("[Android] shareTwitter(hello)", game.Doing(() => game.Configs.shareTwitter("hello")));
        Assert.Contains("[Android] shareFBMessenger(https://share.example/girlgame)", game.Doing(() => game.Configs.shareFBMessenger()));
        Assert.Contains("[Android] shareFB(https://share.example/girlgame)", game.Doing(() => game.Configs.shareFB()));
        Assert.Contains("[Android] shareFB(text, subject)", game.Doing(() => GirlGameConfigs.shareFBWithSubject("text", "subject")));
        game.Configs.IOSShare("hi");
        // The full-screen screenshot is captured and shared only after a 0.1-second wait, so the
        // wait sits inside the sliced action.
        Assert.Contains("StartShareIntentMedia(Hello Share Intent, This is my text to share, , iVBORw0KGgo", game.Doing(() => { game.Configs.ShareScreehshotFullScreen(); game.Wait(0.1f); }));
        Assert.Contains("StartShareIntentMedia(Hello Share Intent", game.Doing(() => game.Configs.PostScreenshotAlreadyImg(new Texture2D(4, 4))));
    }

    [Fact]
    public void FeedbackReachesTheSupportMailAndTheCloud()
    {
        using var game = Game.Started();
        Assert.Contains("[Android] sendGmail(Hello, Nice game, support@girlgame.example)", game.Doing(() => game.Configs.sendGmailFeebBack("Hello", "Nice game")));
        // The cloud feedback goes out as a cloud function call with message and subject. The
        // thank-you text arrives after the 0.1-second wait.
        string cloud = game.Doing(() => { game.Configs.sendFeebBackCloud("Hello", "Nice game"); game.Wait(0.1f); });
        Assert.Contains("{\"FunctionName\":\"feedbackcloud\",\"FunctionParameter\":{\"message\":\"Nice game\",\"subject\":\"Hello\"}", cloud);
        Assert.Contains("Thank You For Feedback..!", cloud);
        Assert.Contains("got email and sending =a@b.example", game.Doing(() => game.Configs.OnEmail("a@b.example")));
    }

    [Fact]
    public void MoreGamesAndWebPagesShowAndTellTheCloud()
    {
        // Only this package is reported as installed, which is why isGameInstalled is true for it
        // and false for any other below.
        System.Environment.SetEnvironmentVariable("DEVICE_INSTALLED", "com.other.game");
        using var game = Game.Started();
        Assert.Contains("[Android] showWebview(https://games.example/web1.html)", game.Doing(() => game.Configs.showWebViewAt(1)));
        Assert.True(BribeviaMoreGames.mee.IsMoreGamesShowing);
        // Opening the exit page sets IsExitShowing. A "false" from webviewcallback then clears
        // both the exit and the more-games flags.
        BribeviaMoreGames.mee.showWebview(BribeviaMoreGames.ExitPageURL);
        Assert.True(BribeviaMoreGames.mee.IsExitShowing);
        game.Configs.webviewcallback("false");
        Assert.False(BribeviaMoreGames.mee.IsExitShowing || BribeviaMoreGames.mee.IsMoreGamesShowing);
        // setSeen and setCounterExit both reach the cloud, and their replies print within 0.1
        // seconds.
        string cloud = game.Doing(() => { game.Configs.setSeen("g1"); game.Configs.setCounterExit(); game.Wait(0.1f); });
        Assert.Contains("Seendone=True", cloud);
        Assert.Contains("setCounter=True", cloud);
        Assert.Contains("click to server", game.Doing(() => { game.Configs.clickstorePHP("com.other.game", "banner"); game.Wait(0.1f); }));
        Assert.True(GirlGameConfigs.isGameInstalled("com.other.game"));
        Assert.False(GirlGameConfigs.isGameInstalled("com.none"));
    }

    [Fact]
    public void DeviceMessagesGoToThePlugin()
    {
        using var game = Game.Started();
        Assert.Contains("[Android] showUnityMsg(hi)", game.Doing(() => GirlGameConfigs.jarToast("hi")));
        Assert.Contains("[Android] SHOWPOPUP(msg, Yes, No, )", game.Doing(() => game.Configs.showCustomPopup("msg", "Yes", "No")));
        Assert.Contains("[Android] SHOWPOPUP(msg, Yes, No, Title, 7)", game.Doing(() => game.Configs.showCustomPopup("msg", "Yes", "No", "Title", "7")));
        // The notification delay passes to the plugin unchanged, 1000 in and 1000 out.
        Assert.Contains("[Android] createLocalNotification(m, t, 1000)", game.Doing(() => game.Configs.createLocalNotif("m", "t", 1000)));
    }

    [Fact]
    public void PlusButtonsShowAndHide()
    {
        using var game = Game.Started();
        // ShowGPlus and the static hidePlusButton each map to one device call.
        Assert.Contains("[Android] showPlusButtons()", game.Doing(game.Configs.ShowGPlus));
        Assert.Contains("[Android] hidePlusButtons()", game.Doing(GirlGameConfigs.hidePlusButton));
    }
}

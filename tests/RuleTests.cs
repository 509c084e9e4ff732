/*
 * Checks the branches under the jobs by changing one value of the welcome data, one environment
 * setting or one piece of game state, then calling the same public methods. The welcome action
 * edits the welcome object before it is written to cloud.json, so the start-up reads the changed
 * value. Building a Game without Started leaves room to change fields such as isLevelBased before
 * the first one-second wait runs the start-up. ADS_NO_FILL names the ad networks that return no
 * ad, and this drives the fallback rows. Each theory row gets its own fresh Game.
 */
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests
{
    [Fact]
    public void RatingPlanMustMatchLevelOrTimeBasedGame()
    {
        // In the default level-based game, a rate value with a single number and no commas is
        // reported as wrong. The comma list below is reported as wrong for a time-based game.
        using (var levels = Game.Started(w => w["rate"] = "20_100_Rate us"))
            Assert.Contains("R should be Levels Based.", levels.Output);

        // Built without Started so that isLevelBased is false before the start-up's wait reads it.
        using var game = new Game(w => w["rate"] = "2,4_100_Rate us");
        game.Configs.isLevelBased = false;
        game.Wait(1);
        Assert.Contains("R should be time based..!", game.Output);
    }

    [Fact]
    public void TimeBasedRatingOpensOnceItsTimeHasPassed()
    {
        using var game = new Game(w => w["rate"] = "20_100_Rate us");
        game.Configs.isLevelBased = false;
        game.Wait(1);
        game.ToLevel();
        // In time-based mode the leading 20 acts as seconds: about one second after the start
        // there is no popup, and after 20 more the popup shows the message part, "Rate us".
        Assert.DoesNotContain("RatePopup shown", game.Doing(() => game.Configs.showRotationAds(1, AdsPageType.lf)));
        game.Wait(20);
        Assert.Contains("[Unity] RatePopupMessage text: Rate us", game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lf)));
    }

    [Fact]
    public void LevelPopupsOpenAtTheirLevelsOnLevelCompleteUntilRated()
    {
        using var game = Game.Started();
        game.ToLevel();
        // A level fail at level 2 shows no rate popup, while a level complete at level 3 shows the
        // share popup. After rating yes, level 4 shows no rate popup at all. The discount popup's
        // message is checked somewhere in the whole output.
        Assert.DoesNotContain("RatePopup shown", game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lf)));
        Assert.Contains("[Unity] SharePopup shown", game.Doing(() => game.Configs.showRotationAds(3, AdsPageType.lc)));
        game.Configs.OnRateClicked("yes");
        Assert.DoesNotContain("RatePopup", game.Doing(() => game.Configs.showRotationAds(4, AdsPageType.lc)));
        Assert.Contains("[Unity] DiscountPopupMessage text: Flat 50% off..Hurry Up.!", game.Output);
    }

    [Theory]
    [InlineData("10", 4)]
    [InlineData("30", 60)]
    public void NextInterstitialIsAskedForAfterTheAdDelay(string addelay, float seconds)
    {
        // The next interstitial must load inside a two-second window around the given time:
        // between 3 and 5 seconds after the ad for addelay 10, and between 59 and 61 for addelay
        // 30.
        using var game = Game.Started(w => w["addelay"] = addelay);
        game.ToLevel();
        game.Configs.showRotationAds(2, AdsPageType.lc);
        Assert.DoesNotContain("interstitial admob-interstitial-unit loaded", game.Doing(() => game.Wait(seconds - 1)));
        Assert.Contains("interstitial admob-interstitial-unit loaded", game.Doing(() => game.Wait(2)));
    }

    [Theory]
    [InlineData("true", "[UnityAds] normal shown")]
    [InlineData("false", "[AdMob] interstitial admob-interstitial-unit shown")]
    public void NoAdWithinTheDelayThenTheNextOfTheRotation(string needRotation, string next)
    {
        // An ad asked for 5 seconds after the last one is refused. Thirty seconds later,
        // needRotation true moves to the next network, and false shows the first network's
        // interstitial again.
        using var game = Game.Started(w => w["needRotation"] = needRotation);
        game.ToLevel();
        game.Configs.showRotationAds(2, AdsPageType.lc);
        game.Wait(5);
        Assert.Contains("No Ads At this Moment", game.Doing(() => game.Configs.showRotationAds(3, AdsPageType.lf)));
        game.Wait(30);
        Assert.Contains(next, game.Doing(() => game.Configs.showRotationAds(4, AdsPageType.lc)));
    }

    [Theory]
    [InlineData("admob", "[UnityAds] normal shown")]
    [InlineData("admob,unity", "[Vungle] ad shown and watched to the end, incentivized=False")]
    [InlineData("admob,unity,vungle", "Internal ads shwoing")]
    public void RotationFallsBackToTheNextNetworkWithAnAd(string noFill, string shown)
    {
        // Each listed network has no fill, so the rotation skips it. With all three empty, the
        // internal ad is shown.
        System.Environment.SetEnvironmentVariable("ADS_NO_FILL", noFill);
        using var game = Game.Started();
        game.ToLevel();
        Assert.Contains(shown, game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lc)));
    }

    [Theory]
    [InlineData("2", "", "[UnityAds] rewarded shown")]
    [InlineData("1", "admob", "[UnityAds] rewarded shown")]
    [InlineData("2", "unity", "[AdMob] rewarded video admob-rewarded-unit shown")]
    [InlineData("1", "admob,unity", "[Vungle] ad shown and watched to the end, incentivized=True")]
    public void RewardedVideoComesFromTheTopNetworkOrTheNextWithAVideo(string top, string noFill, string shown)
    {
        System.Environment.SetEnvironmentVariable("ADS_NO_FILL", noFill);
        // topRewardVideo 2 puts the network printed as UnityAds first and 1 puts the other one
        // first. When the top network has no fill, the next one with a video plays. Every row
        // still ends at 1000 coins.
        using var game = Game.Started(w => w["topRewardVideo"] = top);
        game.ToLevel();
        Assert.Contains(shown, game.Doing(() => game.Configs.showAnyRewardedVideo(GTARewardType.coins1000Mormal)));
        Assert.Equal(1000, Game.Coins);
    }

    [Theory]
    [InlineData(GTARewardType.coins1000Mormal, "GAMEKEY4COINS", 1000)]
    [InlineData(GTARewardType.coins2000, "GAMEKEY4COINS", 2000)]
    [InlineData(GTARewardType.unlockWeapon, "Weapon", 2)]
    [InlineData(GTARewardType.unlockmissions, "UnlockedL", 2)]
    [InlineData(GTARewardType.unlockallcharacters, "Character", 6)]
    public void EachRewardGivesWhatTheVideoWasFor(GTARewardType reward, string key, int expected)
    {
        using var game = Game.Started();
        // anyvideoReward reads this static to decide what to grant. Weapon, mission and character
        // rewards store a count under their own key instead of coins.
        GirlGameConfigs.currentRewardDetrails = reward;
        game.Configs.anyvideoReward();
        Assert.Equal(expected, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void ReloadRewardKeepsThePlayerAndMissionsAndReloadsTheLevel()
    {
        using var game = Game.Started();
        // The reload reward is expected to save the missions' bike count and the player's position
        // (y of 2 from the position set below) into prefs, mark Reload as true and reload the
        // Level scene.
        MissionsManager.Instance.bikestaken = 3;
        GameObject.FindGameObjectWithTag("Player").transform.position = new Vector3(1, 2, 3);
        GirlGameConfigs.currentRewardDetrails = GTARewardType.reload;
        game.Configs.anyvideoReward();
        Assert.Equal(3, PlayerPrefs.GetInt("Bikes"));
        Assert.Equal(2, PlayerPrefs.GetFloat("Playerposy"));
        Assert.Equal("true", PlayerPrefs.GetString("Reload"));
        Assert.Equal("Level", SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData(1, "UnlockedL", 20)]
    [InlineData(2, "Character", 6)]
    [InlineData(3, "Character", 6)]
    [InlineData(4, "FreeResumes", 1)]
    [InlineData(5, "Character", 6)]
    public void EachPaidPurchaseGivesItsProduct(int index, string key, int expected)
    {
        using var game = Game.Started();
        // markPaidForTest makes the store report this sku as paid, so PurchaseItem grants the
        // product. Indexes 2, 3 and 5 all end with Character at 6.
        GoogleIAB.markPaidForTest(game.Configs.skus[index]);
        game.Configs.PurchaseItem(index);
        Assert.Equal(expected, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void PaidNoAdsIsRestoredAtStartAndStopsTheAds()
    {
        using var game = new Game();
        // Marked paid before the first wait, so the start-up's restore finds it, sets NoAdsDone,
        // and the level-complete call below shows no interstitial.
        GoogleIAB.markPaidForTest("noads");
        game.Wait(1);
        Assert.Equal("true", PlayerPrefs.GetString(GirlGameConfigs.NoAdsDone));
        Assert.Contains("Purchases restored..!", game.Output);
        game.ToLevel();
        Assert.DoesNotContain("interstitial admob-interstitial-unit shown", game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lc)));
    }

    [Fact]
    public void PromoCodeCountsOnceAndSpecialCodesUnlock()
    {
        using var game = Game.Started();
        game.Configs.onPromoCode("yes");
        // A second "yes" is refused as already used, and an unknown code is refused as invalid;
        // neither changes the 275 coins.
        Assert.Contains("Promo Code already used..!", game.Doing(() => game.Configs.onPromoCode("yes")));
        Assert.Contains("Promo Code Invalid..!", game.Doing(() => game.Configs.onPromoCode("nope")));
        Assert.Equal(275, Game.Coins);
        // The two special codes act differently: the first sets LevelsUnlock to 550, and the
        // second adds 10000 coins, so 275 becomes 10275.
        game.Configs.onPromoCode("bribevia393");
        Assert.Equal(550, PlayerPrefs.GetInt(StoreManager.LevelsUnlock));
        game.Configs.onPromoCode("timuzcoins393");
        Assert.Equal(10275, Game.Coins);
    }

    [Fact]
    public void OfflineStartGoesToTheMenu()
    {
        // Without CLOUD_DATA the start-up shows a connection error and goes to the Menu scene.
        using var game = Game.Started(offline: true);
        Assert.Contains("[Android] showUnityMsg(Network Connection Error!)", game.Output);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        // With no cloud data there is no web view page to show.
        Assert.DoesNotContain("showWebview", game.Doing(() => game.Configs.showWebViewAt(1)));
    }

    [Fact]
    public void FeedbackMailNeedsTheSupportAddress()
    {
        using var game = Game.Started();
        // With an empty support address, the mail step only prints the warning and never makes the
        // device call.
        game.Configs.supportEmail = string.Empty;
        string sent = game.Doing(() => game.Configs.sendGmailFeebBack("Hello", "Nice game"));
        Assert.Contains("Support Email  not mentioned in editor.!", sent);
        Assert.DoesNotContain("sendGmail", sent);
    }

    [Fact]
    public void TesterGetsANameAndToasts()
    {
        // istester "yes" sets a display name at login and adds a tester toast naming the popup
        // type and the level.
        using var game = Game.Started(w => w["istester"] = "yes");
        Assert.Contains("[PlayFab] UpdateUserTitleDisplayName", game.Output);
        game.ToLevel();
        Assert.Contains("You are Tester : rateshare level number=2", game.Doing(() => game.Configs.showRotationAds(2, AdsPageType.lc)));
    }

    [Theory]
    [InlineData("1.5", 1.5f)]
    [InlineData("0", 0.001f)]
    public void LevelFailDelayComesFromTheCloudUnlessZero(string lfdelay, float expected)
    {
        // A zero lfdelay falls back to 0.001 seconds. LCDelay stays at 2 in both rows.
        using var game = Game.Started(w => w["lfdelay"] = lfdelay);
        Assert.Equal(expected, GirlGameConfigs.LFDelay);
        Assert.Equal(2, GirlGameConfigs.LCDelay);
    }
}

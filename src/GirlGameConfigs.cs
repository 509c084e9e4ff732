/*
 * Keeps one object alive across scenes that logs into PlayFab with a device-based custom ID and
 * runs a cloud script for a flat string-to-string settings dictionary. It then uses those settings
 * to drive interstitial timing, a rotation over AdMob, Unity Ads, Vungle and in-house image ads,
 * rating, share and discount popups, and in-app purchase SKUs. Control runs Awake, then Login,
 * then GetPubData, then setValuesFromCloud, which fills FinalData and the static and instance
 * fields that showRotationAds and the rewarded-video methods read later. Native features go
 * through static calls on an Android Java class, and iOS sharing goes through a DllImport entry.
 * Rewarded videos from all three providers end in anyvideoReward, guided by currentRewardDetrails
 * and the per-provider rewarded flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Prime31;
using System.Runtime.InteropServices;
using UnityEngine.UI;

public class GirlGameConfigs : MonoBehaviour
{

    /// <summary>
    /// Filled in CallSocialShareAdvanced and passed by reference to the native share call, so the
    /// native side receives these four strings as one record.
    /// </summary>
    public struct SocialSharingStruct
    {
        public string text;
        public string url;
        public string image;
        public string subject;
    }

    /// <summary>
    /// "__Internal" binds to a function linked into the app binary itself, the way iOS native
    /// plugins are bound; CallSocialShareAdvanced is the only caller.
    /// </summary>
    [DllImport("__Internal")]
    static extern void showSocialSharing(ref SocialSharingStruct conf);

    //---------------***********DefaultValues

    [HideInInspector]
    public static string[] Seps = new string[] { "==" }; //This seprator should be same as at the Web.
    /// <summary>
    /// Kept as a plain ID only when the cloud "moregamepubid" value contains neither ".html" nor
    /// "http"; otherwise that value goes to MoreGamesHtmlLink.
    /// </summary>
    [HideInInspector]
    public static string moreGamePubId = "YOUR_PUBLISHER_ID";

    /// <summary>
    /// Singleton reference set in Awake; other methods call mee.loadInternalAd and mee.setSeen
    /// through it.
    /// </summary>
    public static GirlGameConfigs mee;
    /// <summary>
    /// Chooses where rate, share and discount triggers come from: comma-separated level lists when
    /// true, a seconds timer for rating when false.
    /// </summary>
    public bool isLevelBased;
    /// <summary>
    /// Taken from the RewardBasedVideoAd singleton in Start, and reloaded each time a video closes.
    /// </summary>
    private RewardBasedVideoAd rewardBasedVideo;
    /// <summary>
    /// Created anew in nextRequest and loadAdmobForIngame; it stays null until one of them runs.
    /// </summary>
    private InterstitialAd interstitial;
    /// <summary>
    /// Built once in Start and reused for every interstitial load.
    /// </summary>
    private AdRequest requestForAdmob;

    /// <summary>
    /// Sent to the cloud scripts as orientation "2" when true and "1" when false.
    /// </summary>
    public bool isLandScapeGame = true;

    /// <summary>
    /// Android values; SetValuesToDefault overwrites this group with the iOS fields further down.
    /// </summary>
    public string PlayFabTitleId = "YOUR_TITLE_ID";
    public string adMobID = string.Empty;
    public string UnityadsID = string.Empty;
    public string Reward_Video_Id = "YOUR_REWARD_VIDEO_ID";
    public string vungleID = string.Empty;
    public string publickey = string.Empty;
    private int currentLevel = 1;
    /// <summary>
    /// Default share payload; the share methods use it when given an empty message, and the cloud
    /// key "uponlink" replaces it.
    /// </summary>
    public string uponsharelink = "http://share.example/trainsim2016/fb/";
    /// <summary>
    /// Level numbers at which level-complete pages open the rate popup; rebuilt from the cloud
    /// "rate" value in level-based mode.
    /// </summary>
    [HideInInspector]
    public List<int> ratingTimeInLevels = new List<int>();
    /// <summary>
    /// Level numbers at which level-complete pages open the share popup; rebuilt from the cloud
    /// "share" value.
    /// </summary>
    public List<int> shareInLevels = new List<int>();
    /// <summary>
    /// Level numbers at which level-complete pages open the discount popup; rebuilt from the cloud
    /// "discounthalf" value.
    /// </summary>
    public List<int> discountInLevels = new List<int>();


    /// <summary>
    /// The whole cloud settings dictionary; null until GetPubData succeeds, which showWebViewAt
    /// checks before reading it.
    /// </summary>
    public static Dictionary<string, string> FinalData;


    /// <summary>
    /// Time.time when the time-based rating popup last opened; starting at 1 makes the first popup
    /// due at ratingTimeInSec + 1 seconds.
    /// </summary>
    private float popUpTiming = 1;

    /// <summary>
    /// Minimum seconds between shown ads, replaced by the cloud "addelay" value; setValuesFromCloud
    /// also derives requestAt and adshowenAt from it.
    /// </summary>
    [HideInInspector]
    public int AdtoAdDealy = 90;
    /// <summary>
    /// Set to true by the mere presence of an "istester" key in the cloud data; it turns on
    /// diagnostic toasts and a display-name update.
    /// </summary>
    [HideInInspector]
    public static bool isTester = false;
    /// <summary>
    /// These three delays are replaced from the cloud keys "lfdelay", "lfdelaypre" and "lcdelay",
    /// except when the cloud value is "0".
    /// </summary>
    [HideInInspector]
    public static float LFDelay = 0.001f;
    public static float LFDelayPre = 0.001f;
    public static float LCDelay = 0.001f;
    /// <summary>
    /// Time.time of the last shown ad. Starting at minus the delay makes adshowenAt + AdtoAdDealy
    /// equal 0, so the first ad is allowed at once: -90 + 90 = 0.
    /// </summary>
    private float adshowenAt = -90; //-90
    /// <summary>
    /// Seconds after an interstitial shows before nextRequest loads the next one; set to
    /// AdtoAdDealy - 15, so a 90-second delay gives 75 and the reload comes 15 seconds before the
    /// next ad is allowed.
    /// </summary>
    private int requestAt = 75; //75
    /// <summary>
    /// Click targets parsed from the third "=="-separated part of the "mimg"/"internalad" and
    /// "popupad" cloud values.
    /// </summary>
    [HideInInspector]
    public static string menuAdClickLink = string.Empty;
    [HideInInspector]
    public static string popupAdClickLink = string.Empty;
    /// <summary>
    /// Coins granted by OnRateClicked and stored for sharing, both taken from the middle part of
    /// the "rate" and "share" cloud values.
    /// </summary>
    [HideInInspector]
    public static int ratingCoins = 0;
    [HideInInspector]
    public static int shareCoins = 0;
    /// <summary>
    /// Popup texts; the cloud "discounthalf", "rate" and "share" values replace them with their
    /// third part.
    /// </summary>
    [HideInInspector]
    public static string discountMessage = "Flat 50% off..Hurry Up.!";
    public static string rateMessage = "If you enjoy playing, please take a moment to rate it. Thanks for the support!";

    public static string shareMessage = "If you enjoy playing, please take a moment to share it.!";

    /// <summary>
    /// PlayerPrefs key whose value becomes "true" after the first SKU is bought; ads are neither
    /// shown nor first requested while it holds "true".
    /// </summary>
    public static string NoAdsDone = "noadsdata";
    /// <summary>
    /// Replaced in Awake with the package ID reported by the Java side; used in cloud calls, server
    /// pings and the store link.
    /// </summary>
    public static string packageID = "com.galvenix.ropemaster";

    /// <summary>
    /// Index into totalAds of the provider to try next; with rotation it advances after each
    /// attempt and wraps to 0 in showRotationAds.
    /// </summary>
    private int nextRotAdIs;
    private AdsPageType currentPageType;

    /// <summary>
    /// A string of provider codes, one character each: '1' AdMob interstitial, '2' Unity Ads, '3'
    /// Vungle, '4' in-house image ad. Its Length is both the rotation cycle and the cap on
    /// fallbacks in one showRotationAds call; "12" means AdMob then Unity. The cloud key
    /// "lclfrotads" replaces it.
    /// </summary>
    private string totalAds = "12";

    /// <summary>
    /// Target address for sendGmailFeebBack; anything shorter than 3 characters counts as not set.
    /// </summary>
    [HideInInspector]
    public string supportEmail = string.Empty;
    /// <summary>
    /// "1" makes rewarded videos try AdMob first; any other value from the cloud "topRewardVideo"
    /// key makes them try Unity first.
    /// </summary>
    private string RewardVideoTop = "1";

    /// <summary>
    /// Set by nextRequest when a scheduled AdMob reload fires outside the "Level" scene, and
    /// cleared when the reload happens in that scene.
    /// </summary>
    public static bool canrequestAdInIngameNow = false;
    /// <summary>
    /// Static, so loadAdmobForIngame creates its first interstitial only once per app run, not once
    /// per scene.
    /// </summary>
    private static bool firstTimeAdmob = true;
    public static string MoreGamesHtmlLink = string.Empty;
    /// <summary>
    /// Image for the level-end promo popup, downloaded by LoadImageForPopup and shown by
    /// showPopUpAd.
    /// </summary>
    public static Texture2D popupAdImg;
    /// <summary>
    /// Seconds between time-based rating popups; 0 turns them off.
    /// </summary>
    public int ratingTimeInSec = 0;
    /// <summary>
    /// Product ID from the cloud "discounthalf" value; it is appended to skus and matched in
    /// purchaseSucceededEvent.
    /// </summary>
    [HideInInspector]
    public static string discountID;
    /// <summary>
    /// Set only when the cloud "needRotation" value is exactly "true"; it decides whether
    /// nextRotAdIs moves after each attempt.
    /// </summary>
    private bool needAdRotation;
    /// <summary>
    /// Appended to notification texts and passed to the rate, share and discount popups.
    /// </summary>
    [HideInInspector]
    public string gameName = string.Empty;

    /// <summary>
    /// True only while a rewarded Vungle ad is playing; onAdFinishedEvent grants the reward only if
    /// it is set.
    /// </summary>
    private bool isVunglerewardednow = false;
    /// <summary>
    /// True only when the Unity placement shown is "rewarded"; HandleShowResultOfUnityAd grants the
    /// reward only if it is set.
    /// </summary>
    private bool isUnityrewardednow = false;
    /// <summary>
    /// Set by showAnyRewardedVideo before a video plays and read when a provider reports
    /// completion, so it must be set before any rewarded show.
    /// </summary>
    public static GTARewardType currentRewardDetrails;

    /// <summary>
    /// Product IDs whose positions carry meaning in purchaseSucceededEvent: 0 removes ads, 1
    /// unlocks levels, 2 adds characters, 3 does both, 4 grants free resumes.
    /// </summary>
    public string[] skus;

    public string PlayFabTitleIdIOS;
    public string adMobIDIOS;
    public string UnityadsIDIOS;
    public string Reward_Video_IdIOS;
    public string vungleIDIOS;
    public string publickeyIOS;
    public string[] skusIOS;

    /// <summary>
    /// Format codes passed to the Java share intent; StartShareIntentWithSubject sends PNG.
    /// </summary>
    private static int JPG = 0;
    private static int PNG = 1;

    /// <summary>
    /// Notification texts; btmLocalNotifications picks one at random for each scheduled
    /// notification and appends gameName.
    /// </summary>
    private string[] localNotifList = new string[]{
            "1000 Free Coins reward awaits you","1200 Free Coins reward awaits you ","1500 Free Coins, Come & Have Fun ","Watch Video Now "
        };


    /// <summary>
    /// DontDestroyOnLoad keeps this object and its ad and purchase handlers alive through the Menu
    /// and Level loads it triggers. The PlayFab title ID is set before Login because the login
    /// request needs it.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        mee = this;
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        packageID = jca.CallStatic<string>("getPackageID");

        PlayFabSettings.TitleId = PlayFabTitleId;

        this.Login();
        MoreGamesImage.enabled = false;
    }

    /// <summary>
    /// Subscriptions here are matched by removals in OnDisable, so enabling the object twice does
    /// not leave duplicate handlers that would grant rewards or purchases twice.
    /// </summary>
    private void OnEnable()
    {
        Vungle.onAdFinishedEvent += onAdFinishedEvent;


        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
    }

    private void OnDisable()
    {
        Vungle.onAdFinishedEvent -= onAdFinishedEvent;

        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
    }
    /// <summary>
    /// Passes the AdMob ID, game name and this object's name to the Java side, then starts billing
    /// with the public key before the cloud data triggers queryInventory.
    /// </summary>
    private void Start()
    {

        AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jc.CallStatic("SetIDsToJar", adMobID, gameName, gameObject.name);
        GoogleIAB.init(publickey);


        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // RewardBasedVideoAd is a singleton, so handlers should only be registered once.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        requestForAdmob = new AdRequest.Builder().Build();
        // A missing or failing plus-button component only logs, so the rest of Start still runs.
        try
        {
            if (PlusButtonsAPIExample.mee != null)
            {
                Debug.LogWarning("Creating Button GPlus");
                PlusButtonsAPIExample.mee.CreatePlusButtons(packageID);
                PlusButtonsAPIExample.mee.HideButtons();
            }
            else
            {
                Debug.LogWarning("No Button GPlus" + PlusButtonsAPIExample.mee);
            }
        }
        catch (Exception)
        {
            Debug.LogError("Button plus one error");
        }
        // Fallback that leaves the loading scene after 15 seconds if the menu ad never arrives;
        // LoadImage cancels it when the image downloads.
        Invoke("goforcefullyToMenu", 15);

        // Grants any coins the Java side reports from a tapped notification and reschedules the
        // reminder notifications.
        btmLocalNotifications();
    }
    /// <summary>
    /// Acts only while build index 0, the startup scene, is still active, so it never pulls the
    /// player out of a later scene.
    /// </summary>
    void goforcefullyToMenu()
    {
        if (isTester)
            jarToast("forcefully Menu");
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            Application.LoadLevelAsync("Menu");
        }
    }

    /// <summary>
    /// Called through loadAdmobForMenu: loads the first AdMob rewarded video, starts Unity Ads
    /// where supported, pings the install counter once per install using the "firsttimeinstall"
    /// key, and starts Vungle, whose failure only logs.
    /// </summary>
    private void loadBigAdsNow()
    {
        rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), Reward_Video_Id);

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize(UnityadsID, false);
        }

        if (!PlayerPrefs.HasKey("firsttimeinstall"))
        {
            PlayerPrefs.SetString("firsttimeinstall", "true");
            StartCoroutine(installstore());
        }
        try
        {
            Vungle.init(vungleID, vungleID, "vungleTest");
        }
        catch (Exception)
        {
            Debug.Log("some vungle ad..!");

        }
    }
    /// <summary>
    /// The custom ID is the device identifier plus a fixed suffix, and CreateAccount makes the
    /// first login create the account. Success continues with GetPubData; failure loads Menu so the
    /// game does not stay on the loading scene.
    /// </summary>
    public void Login()
    {
        var request = new LoginWithCustomIDRequest { TitleId = PlayFabTitleId, CreateAccount = true, CustomId = SystemInfo.deviceUniqueIdentifier + "girl1" };
        UnityEngine.Debug.Log("CustomId=" + request.CustomId + ":::titleID=  ");
        PlayFabClientAPI.LoginWithCustomID(request, result =>
        {
            Debug.Log("LoggedIn=" + result.PlayFabId);
            GetPubData();
            if (result.NewlyCreated)
            {
                Debug.Log("(new account)");
            }
        }, error =>
        {
            Debug.Log("Error logging in player with custom ID:");
            Debug.Log(error.ErrorMessage);
            Application.LoadLevelAsync("Menu");
            jarToast("Network Connection Error!");
        }, null);
    }

    /// <summary>
    /// Runs the "getWelcomeData" cloud script with orientation and package ID. The script's
    /// "FinalObj" field holds a JSON object of strings, which is parsed into a dictionary and
    /// applied by setValuesFromCloud before the popup buttons are refreshed. A network error loads
    /// Menu.
    /// </summary>
    void GetPubData(List<string> keys = null)
    {
        string ortn = "1";
        if (isLandScapeGame)
        {
            ortn = "2";
        }
        var request = new ExecuteCloudScriptRequest()
        {
            FunctionParameter = new { myorientation = ortn, myID = packageID },
            FunctionName = "getWelcomeData", GeneratePlayStreamEvent = true,

        };

        PlayFabClientAPI.ExecuteCloudScript(request, result =>
        {
            Debug.Log(PlayFab.SimpleJson.SerializeObject(result));
            PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;

            if (jsonResult != null)
            {
                object value = null;
                jsonResult.TryGetValue("FinalObj", out value);
                Debug.Log("got menu AddInUnity=" + value.ToString());

                Dictionary<string, string> dataa =
            PlayFab.SimpleJson.DeserializeObject<Dictionary<string, string>>(value.ToString(),
            PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);

                setValuesFromCloud(dataa);

                NewUI.Instance.refresh4Popups();
            }
            else
            {
                jarToast("Cloud Games Error..!");
            }

        }, error2 =>
        {
            Debug.Log("NetWork error");
            Application.LoadLevelAsync("Menu");
            jarToast("Network Connection Error..!");
        }, null);
    }

    /// <summary>
    /// Applies each known cloud key in turn; most keys are optional and leave defaults when absent,
    /// and the "mimg" key is read without a presence check.
    /// </summary>
    void setValuesFromCloud(Dictionary<string, string> dataa)
    {

        FinalData = dataa;

        //---------------------------------------------------
        //--------------------LOAD ADS
        //---------------------------------------------------

        if (dataa.ContainsKey("addelay") && dataa["addelay"] != null && dataa["addelay"] != string.Empty)
        {
            // Worked example: "addelay" 60 gives requestAt 45 and adshowenAt -60; any value under
            // 15 forces requestAt 1 and adshowenAt -1, so the reload timer never goes to zero or
            // below.
            AdtoAdDealy = int.Parse(dataa["addelay"]);
            Debug.Log("Cloud AdmobTimer=" + AdtoAdDealy);
        }
        if (AdtoAdDealy < 15)
        {
            requestAt = 1;
            adshowenAt = -1;
        }
        else
        {
            requestAt = (AdtoAdDealy - 15);
            adshowenAt = -AdtoAdDealy;
        }


        if (dataa.ContainsKey("needRotation") && dataa["needRotation"] == "true")
        {
            needAdRotation = true;

        }
        else
        {
            needAdRotation = false;
        }

        Debug.Log("Cloud needRotation=" + needAdRotation);
        // "mimg" holds id, image URL and click link joined by "=="; "A==B==C" splits into three
        // parts, and RemoveEmptyEntries drops empty pieces. "false" or fewer than three parts
        // means no menu ad, so Menu loads at once; otherwise LoadImage decides when to show the ad
        // or leave the startup scene.
        if (dataa["mimg"] != "false")
        {
            Debug.Log("dataa [mimg]=" + dataa["mimg"]);
            string[] adDetails = dataa["mimg"].Split(Seps, StringSplitOptions.RemoveEmptyEntries);
            if (adDetails.Length > 2)
            {
                GirlGameConfigs.menuAdClickLink = adDetails[2];
                Debug.Log("Cloud ImgDetails=" + adDetails[0] + "," + adDetails[1]);
                loadImageForMenuAd(adDetails[1], adDetails[0]);

            }
            else
            {
                Debug.Log("we don't require menu Ad..");
                Application.LoadLevelAsync("Menu");
            }

        }
        else
        {
            Debug.Log("we don't require menu Ad..");
            Application.LoadLevelAsync("Menu");
        }
        // The exit page URL is stored and preloaded into the web view so it can appear without
        // waiting.
        if (FinalData.ContainsKey("exit"))
        {
            BribeviaMoreGames.ExitPageURL = FinalData["exit"];
        }
        if (FinalData.ContainsKey("exit"))
        {
            BribeviaMoreGames.ExitPageURL = FinalData["exit"];
            BribeviaMoreGames.mee.justLoadWebview(FinalData["exit"]);
        }


        //---------------------------------------------------
        //--------------------RATE
        //---------------------------------------------------
        if (FinalData.ContainsKey("rate"))
        {
            // Format is "trigger_coins_message". In level mode "3,7,12_50_Thanks" gives levels 3,
            // 7 and 12 and 50 coins; in time mode "120_50_Thanks" gives a popup every 120 seconds.
            // A trigger that doesn't suit the mode only toasts and keeps the old value, and text
            // after a further underscore is dropped.
            Debug.Log("got rate text..=" + FinalData["rate"]);
            string[] textarray = FinalData["rate"].Split('_');
            if (textarray.Length > 2)
            {
                if (isLevelBased)
                {
                    if (textarray[0].Contains(","))
                    {
                        ratingTimeInLevels = new List<int>();
                        for (int i = 0; i < textarray[0].Split(',').Length; i++)
                        {
                            ratingTimeInLevels.Add(int.Parse(textarray[0].Split(',')[i]));
                        }
                    }
                    else
                    {
                        jarToast("R should be Levels Based.");
                    }
                    Debug.Log("rating in this levels=" + ratingTimeInLevels);
                }
                else {
                    if (!textarray[0].Contains(",")) {
                        ratingTimeInSec = int.Parse(textarray[0]);
                    }
                    else {
                        jarToast("R should be time based..!");
                    }
                    Debug.Log("rating in time=" + ratingTimeInSec);
                }
                ratingCoins = int.Parse(textarray[1]);
                rateMessage = textarray[2];
            }


        }

        //---------------------------------------------------
        //--------------------SHARE
        //---------------------------------------------------
        if (FinalData.ContainsKey("share"))
        {
            // Same "levels_coins_message" format as "rate", but there is no time-based mode:
            // outside level mode only the coins and message are taken.
            Debug.Log("got share text..=" + FinalData["share"]);
            string[] textarray = FinalData["share"].Split('_');
            if (textarray.Length > 2)
            {
                if (isLevelBased)
                {
                    if (textarray[0].Contains(","))
                    {
                        shareInLevels = new List<int>();
                        for (int i = 0; i < textarray[0].Split(',').Length; i++)
                        {
                            shareInLevels.Add(int.Parse(textarray[0].Split(',')[i]));
                        }
                    }
                    else
                    {
                        jarToast("R should be Levels Based.");
                    }
                    Debug.Log("share in this levels=" + shareInLevels);
                }
                shareCoins = int.Parse(textarray[1]);
                shareMessage = textarray[2];
            }
        }

        //---------------------------------------------------
        //--------------------discounthalf
        //---------------------------------------------------
        if (FinalData.ContainsKey("discounthalf"))
        {
            // Format "levels_productid_message"; the product ID is appended to skus and the
            // inventory is queried again so its price is known. Each call appends the ID again.
            Debug.Log("got discounthalf text................................=" + FinalData["discounthalf"]);
            string[] textarray = FinalData["discounthalf"].Split('_');
            if (textarray.Length > 2)
            {
                if (isLevelBased)
                {
                    if (textarray[0].Contains(","))
                    {
                        discountInLevels = new List<int>();
                        for (int i = 0; i < textarray[0].Split(',').Length; i++)
                        {
                            discountInLevels.Add(int.Parse(textarray[0].Split(',')[i]));
                        }
                    }
                    else
                    {
                        jarToast("R should be Levels Based.");
                    }
                    Debug.Log("Discount in this levels=" + discountInLevels);
                }
                discountID = textarray[1];
                discountMessage = textarray[2];
                print("Discount ID = " + discountID);
                List<string> skuList = new List<string>();
                print("--------------" + skus);
                foreach (var item in skus)
                {
                    skuList.Add(item);
                }
                skuList.Add(discountID);
                skus = skuList.ToArray();
                print("-------2-------" + skus);
                queryInventory();
            }
        }

        //---------------------------------------------------
        //--------------------UPONLinl
        //---------------------------------------------------
        if (FinalData.ContainsKey("uponlink"))
        {
            uponsharelink = FinalData["uponlink"];
        }


        //--------------------
        //--------------------htmlMoreGames
        //--------------------
        if (FinalData.ContainsKey("moregamepubid"))
        {
            // A value containing ".html" or "http" counts as a page and is preloaded into the web
            // view; anything else is kept as a publisher ID.
            if (FinalData["moregamepubid"].Contains(".html") || FinalData["moregamepubid"].Contains("http"))
            {
                MoreGamesHtmlLink = FinalData["moregamepubid"];
                BribeviaMoreGames.mee.justLoadWebview(MoreGamesHtmlLink);
            }
            else
            {
                moreGamePubId = FinalData["moregamepubid"];
            }
        }

        //totalAds form Cloud
        if (FinalData.ContainsKey("lclfrotads"))
        {
            // The cloud can replace the provider order and cycle length, for example "1234" for
            // four providers.
            totalAds = FinalData["lclfrotads"];
        }
        //popupad
        if (FinalData.ContainsKey("popupad"))
        {
            // Same three-part "==" format as "mimg"; only the image URL and click link are used,
            // and the image downloads in the background for showPopUpAd.
            string[] adDetails = FinalData["popupad"].Split(Seps, StringSplitOptions.RemoveEmptyEntries);
            if (adDetails.Length > 2)
            {
                GirlGameConfigs.popupAdClickLink = adDetails[2];
                Debug.Log("Cloud popup ImgDetails=" + adDetails[0] + "," + adDetails[1]);
                StartCoroutine(LoadImageForPopup(adDetails[1]));
            }
        }




        // A "0" value keeps the existing delay instead of setting it to zero.
        if (dataa.ContainsKey("lfdelay") && dataa["lfdelay"] != "0")
        {
            LFDelay = float.Parse(dataa["lfdelay"]);
        }

        if (dataa.ContainsKey("lfdelaypre") && dataa["lfdelaypre"] != "0")
        {
            LFDelayPre = float.Parse(dataa["lfdelaypre"]);
        }

        if (dataa.ContainsKey("lcdelay") && dataa["lcdelay"] != "0")
        {
            LCDelay = float.Parse(dataa["lcdelay"]);
        }

        // An empty value keeps the current provider order for rewarded videos.
        if (dataa.ContainsKey("topRewardVideo") && dataa["topRewardVideo"] != string.Empty && dataa["topRewardVideo"] != null)
        {
            RewardVideoTop = dataa["topRewardVideo"];
        }
        if (dataa.ContainsKey("istester"))
        {
            isTester = true;
        }

        // Social coin buttons show only when the value is exactly "yes".
        if (FinalData.ContainsKey("socialcoins") && FinalData["socialcoins"] == "yes")
        {
            Debug.Log("Show social coins..");
            NewUI.needSocial = true;
        }

        // "extrakeys" is itself a JSON string of further settings; here only "4popuptext" is read,
        // and it updates the popup heading on screen if the UI already exists.
        if (dataa.ContainsKey("extrakeys") && dataa["extrakeys"] != string.Empty && dataa["extrakeys"] != null)
        {
            Dictionary<string, string> extraKeys =
                    PlayFab.SimpleJson.DeserializeObject<Dictionary<string, string>>(dataa["extrakeys"], PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);
            if (extraKeys != null)
            {
                Debug.Log("got extra keys..");
                #region 4popuptext
                if (extraKeys.ContainsKey("4popuptext")
                    && extraKeys["4popuptext"] != null)
                {
                    NewUI.popups4Heading = extraKeys["4popuptext"];
                    if (NewUI.Instance)
                    {
                        NewUI.Instance.SetTitle();
                    }
                    Debug.Log("got Extras.popups4Heading." + NewUI.popups4Heading);
                }
                #endregion
            }

        }
        // Runs whether or not a discount SKU was added, so stored prices and restored purchases
        // refresh on every settings load.
        queryInventory();
        // Tester devices get a display name of model plus device name with every non-alphanumeric
        // run removed, so they can be told apart on the server.
        if (isTester)
        {
            UpdateUserTitleDisplayNameRequest request = new UpdateUserTitleDisplayNameRequest();
            request.DisplayName = Regex.Replace(SystemInfo.deviceModel + SystemInfo.deviceName, "[^0-9a-zA-Z]+", string.Empty);
            PlayFabClientAPI.UpdateUserTitleDisplayName(request, result =>
            {
                Debug.Log("done display name=" + request.DisplayName);
            },
            error =>
            {
                Debug.LogError("Displayname not set=" + request.DisplayName);
            }, null);
        }
    }

    /// <summary>
    /// Opens the web page stored under "web" plus the number, for example idd 2 reads
    /// FinalData["web2"]; nothing happens before the cloud data arrives.
    /// </summary>
    public void showWebViewAt(int idd)
    {
        if (FinalData != null)
        {
            BribeviaMoreGames.mee.showWebview(FinalData["web" + idd]);
        }
    }


    /// <summary>
    /// Counts fallback attempts within one chain of showRotationAds calls; a call with inLoop false
    /// resets it to 0.
    /// </summary>
    static int currentLoop = 0;
    /// <summary>
    /// Entry point for ad slots. Providers that can't show call back with inLoop true, which raises
    /// currentLoop; once it reaches totalAds.Length the chain stops. Example with "12", rotation on
    /// and neither ad ready: AdMob fails and sets nextRotAdIs to 1, then at loop 1 Unity fails and
    /// sets it to 2, then loop 2 reaches 2 and returns.
    /// </summary>
    public void showRotationAds(int levelNumber, AdsPageType _currentPageType, bool inLoop = false)
    {
        if (inLoop)
        {
            currentLoop++;
        }
        else
        {
            currentLoop = 0;
        }

        if (currentLoop >= totalAds.Length)
        {
            if (isTester)
                jarToast("No ads, All Ads are not ready...!");
            return;
        }
        currentPageType = _currentPageType;
        currentLevel = levelNumber;
        // Only level-complete and level-fail pages get ads and the promo popup; other page types
        // go straight to the rating and analytics part.
        if (_currentPageType == AdsPageType.lc || _currentPageType == AdsPageType.lf)
        {
            showPopUpAd();
            // The delay since the last ad must have passed, unless an AdMob interstitial is
            // already loaded, which bypasses it. With a 90-second delay and the last ad at 100
            // seconds, the next is allowed after 190 seconds.
            if (Time.time > adshowenAt + AdtoAdDealy || interstitial.IsLoaded())
            {
                if (PlayerPrefs.GetString(NoAdsDone) != "true")
                {
                    // Counts ad slots; loadInternalAd sends the count to the cloud, which can ask
                    // for it to be reset.
                    adCounter++;
                    // Without rotation nothing here moves nextRotAdIs, and showAbMobAdFinal5
                    // doesn't either, so every fallback retries the provider at the same index
                    // until currentLoop reaches the cap.
                    if (!needAdRotation)
                    {
                        Debug.Log("Balutm no Rotation Ads" + nextRotAdIs + " " + totalAds[nextRotAdIs]);
                        if (nextRotAdIs >= totalAds.Length)
                        {
                            nextRotAdIs = 0;
                        }
                        Debug.Log("Balutm in Rotation Mode=" + nextRotAdIs);
                        if (totalAds[nextRotAdIs] == '1')
                        {
                            showAbMobAdFinal5();
                        }
                        else if (totalAds[nextRotAdIs] == '2')
                        {
                            unityLvLcAd();
                        }
                        else if (totalAds[nextRotAdIs] == '3')
                        {
                            vungleLvLcad();
                        }
                        else if (totalAds[nextRotAdIs] == '4')
                        {
                            internalAd();
                            mee.loadInternalAd();
                        }
                    }
                    else
                    {
                        // With rotation, the index moves on before Unity, Vungle or in-house ads
                        // are tried, and AdMob moves it itself, so the next slot starts at the
                        // next provider whether or not this one showed.
                        if (nextRotAdIs >= totalAds.Length)
                        {

                            nextRotAdIs = 0;

                        }

                        Debug.Log("Balutm in Rotation Mode=" + nextRotAdIs);

                        if (totalAds[nextRotAdIs] == '1')
                        {

                            showAbMobAdFinal5();


                        }
                        else if (totalAds[nextRotAdIs] == '2')
                        {

                            nextRotAdIs++;
                            unityLvLcAd();


                        }
                        else if (totalAds[nextRotAdIs] == '3')
                        {

                            nextRotAdIs++;
                            vungleLvLcad();


                        }
                        else if (totalAds[nextRotAdIs] == '4')
                        {
                            nextRotAdIs++;
                            internalAd();
                            mee.loadInternalAd();

                        }

                    }
                    NewUI.Instance.refresh4Popups();
                }
                else
                {
                    Debug.LogError("No Ads At this Moment bcoz=Time.time" + Time.time + " > " + (adshowenAt + AdtoAdDealy));
                    if (isTester)
                        jarToast("No Ads now=" + Time.time + " !> " + (adshowenAt + AdtoAdDealy) + " Noads=" + PlayerPrefs.GetString(NoAdsDone));
                }

            }
            else
            {
                Debug.LogError("No Ads At this Moment bcoz=Time.time" + Time.time + " > " + (adshowenAt + AdtoAdDealy));
                if (isTester)
                    jarToast("No Ads now=" + Time.time + " !> " + (adshowenAt + AdtoAdDealy) + " Noads=" + PlayerPrefs.GetString(NoAdsDone));
            }

        }       // THIS IS FOR ADS END //
        // Fallback calls stop here so rating, share, discount and analytics run only once per
        // slot.
        if (inLoop)
            return;

        if (!isLevelBased)
        {
            // Example: ratingTimeInSec 120 with popUpTiming 1 opens the first popup after 121
            // seconds, then 120 seconds after each popup that opens. This check runs for every
            // page type.
            if (ratingTimeInSec != 0 && Time.time > popUpTiming + ratingTimeInSec)
            {
                if (PlayerPrefs.GetString("rated") != "true")
                {
                    RatePopup.Instance.Open(gameName, rateMessage);
                    print("devlog showing rating2");
                    popUpTiming = Time.time;

                }
                else
                {
                    print("devlog already rated..");
                    if (isTester)
                        jarToast("Already rated..!");
                }
            }

        }
        else
        {
            // In level mode the rate, share and discount popups open only on level-complete pages
            // whose level is in the matching list.
            if (ratingTimeInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                if (PlayerPrefs.GetString("rated") != "true")
                {
                    RatePopup.Instance.Open(gameName, rateMessage);
                    print("Opening rate popup.....");
                }
                else
                {
                    if (isTester)
                        jarToast("Already rated..!");
                }
            }
            if (isTester)
                jarToast("You are Tester : rateshare level number=" + levelNumber);

            if (shareInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                SharePopup.Instance.Open(gameName, shareMessage);
            }

            if (discountInLevels.Contains(levelNumber) && _currentPageType == AdsPageType.lc)
            {
                DiscountPopup.Instance.Open(gameName, discountMessage);
            }
        }
        // On tester devices the level sent to analytics is one more than levelNumber.
        if (isTester)
            currentLevel++;

        SendEventToApsFlyer(currentPageType);
    }

    /// <summary>
    /// Uses the non-rewarded "normal" placement; if it isn't ready the slot falls back to the next
    /// attempt.
    /// </summary>
    void unityLvLcAd()
    {
        if (!ShowUnityRewardedAd("normal"))
        {
            if (isTester)
                jarToast("skipped Unity Video ad=" + currentLevel);
            showRotationAds(currentLevel, currentPageType, true);
        }
    }
    /// <summary>
    /// Plays Vungle without incentive and clears the rewarded flag, so onAdFinishedEvent grants
    /// nothing for this view.
    /// </summary>
    void vungleLvLcad()
    {
        if (Vungle.isAdvertAvailable())
        {
            Dictionary<string, object> options2 = new Dictionary<string, object>();
            options2["incentivized"] = false;
            isVunglerewardednow = false;
            Vungle.playAdWithOptions(options2);
            adshowenAt = Time.time;
        }
        else
        {
            Debug.LogError("Vungle Also Not availble..");
            showRotationAds(currentLevel, currentPageType, true);
        }
    }

    /// <summary>
    /// Shows the image that LoadImage cached while outside the startup scene; the caller then
    /// fetches a new one with loadInternalAd.
    /// </summary>
    void internalAd()
    {
        if (currentImageforInternalAd != null)
        {
            MenuAdPopup.Instance.ShowMenuAd(currentImageforInternalAd);
            Debug.LogError("Internal ads shwoing......");
            adshowenAt = Time.time;
        }
        else
        {
            if (isTester)
                jarToast("skipped internalAd=" + currentLevel);
            Debug.LogError("Internal ads Not availble..");
            showRotationAds(currentLevel, currentPageType, true);
        }
    }
    /// <summary>
    /// After a shown interstitial the next load is scheduled. With rotation the wait is requestAt
    /// times the cycle length, 75 × 2 = 150 seconds for "12", since AdMob comes round only once per
    /// cycle.
    /// </summary>
    void showAbMobAdFinal5()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            adshowenAt = Time.time;
            print("devlog interstitial.Show in GameConfigs");
            if (needAdRotation)
            {
                nextRotAdIs++;
                // requests for next ad in the rotation sequence;
                Invoke("nextRequest", requestAt * totalAds.Length);
            }
            else
            {
                Invoke("nextRequest", requestAt);
            }

        }
        else
        {
            // If the interstitial isn't loaded, only rotation mode falls back to the next
            // provider; without rotation the slot just ends.
            if (needAdRotation)
            {
                nextRotAdIs++;
                showRotationAds(currentLevel, currentPageType, true);

            }
            Debug.Log("Balutm Admob not yet ready in GameConfigs");
        }

    }


    /// <summary>
    /// Receives the answer as a string, the form native message callbacks use; "yes" marks the game
    /// as rated, which stops later rate popups, and adds ratingCoins on each such call.
    /// </summary>
    public void OnRateClicked(string clicked)
    {
        if (string.Equals(clicked, "yes"))
        {
            PlayerPrefs.SetString("rated", "true");

            if (NewUI.Instance)
            {
                NewUI.Instance.SetStatus(NewUI.rated, true);
            }
            if (ratingCoins != 0)
            {
                StoreManager.AddCoins(ratingCoins);
                jarToast("Coins " + ratingCoins + " added..!");
            }
        }
    }

    /// <summary>
    /// "false" means the web view closed, so both visibility flags are cleared.
    /// </summary>
    public void webviewcallback(string dataa)
    {
        if (dataa == "false")
        {
            BribeviaMoreGames.mee.IsExitShowing = false;
            BribeviaMoreGames.mee.IsMoreGamesShowing = false;

        }

    }

    /// <summary>
    /// "yes" adds 275 coins to the "GAMEKEY4COINS" total once per install, guarded by the
    /// "IsPromocodeUsed" key, and updates the "totalcoins" TextMesh if one is in the scene. Any
    /// value other than "yes" gets the invalid-code toast.
    /// </summary>
    public void onPromoCode(string dataa)
    {


        if (dataa == "yes")
        {
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("IsPromocodeUsed", string.Empty)))
            {
                PlayerPrefs.SetString("IsPromocodeUsed", "Used");
                jarToast("Successfully Promo Code activated..!");
                int totalcoins = PlayerPrefs.GetInt("GAMEKEY4COINS");
                totalcoins += 275;
                PlayerPrefs.SetInt("GAMEKEY4COINS", totalcoins);
                if (GameObject.Find("totalcoins"))
                {
                    GameObject.Find("totalcoins").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("GAMEKEY4COINS").ToString();
                }
            }
            else
            {
                jarToast("Promo Code already used..!");
            }

        }
        else
        {
            jarToast("Promo Code Invalid..!");
        }

        if (dataa == "bribevia393")
        {
            PlayerPrefs.SetInt("UnlockedL", 550);
            jarToast("All Level Unlocked...Go to menu and come back..");

        }
        if (dataa == "timuzcoins393")
        {
            int totalcoins = PlayerPrefs.GetInt("GAMEKEY4COINS");
            totalcoins += 10000;
            PlayerPrefs.SetInt("GAMEKEY4COINS", totalcoins);
            if (GameObject.Find("totalcoins"))
            {
                GameObject.Find("totalcoins").GetComponent<TextMesh>().text = PlayerPrefs.GetInt("GAMEKEY4COINS").ToString();
            }
        }
    }
    /// <summary>
    /// Only logs the received address; "no" means the user gave none.
    /// </summary>
    public void OnEmail(string email)
    {
        if (email != "no")
        {
            print("devlog got email and sending =" + email);
        }
        else
        {
            print("devlog user email not giving..");
        }
    }
    /// <summary>
    /// Fired by Invoke from showAbMobAdFinal5. A new interstitial loads only in the "Level" scene;
    /// elsewhere it only sets canrequestAdInIngameNow.
    /// </summary>
    public void nextRequest()
    {

        if (SceneManager.GetActiveScene().name == "Level")
        {
            interstitial = new InterstitialAd(adMobID);
            interstitial.LoadAd(requestForAdmob);
            if (isTester)
                jarToast("devlog requesteddd admob...");


            canrequestAdInIngameNow = false;
        }
        else
        {
            canrequestAdInIngameNow = true;
        }
    }

    /// <summary>
    /// Menu setup: shows the plus buttons, fetches an in-house ad, and starts the rewarded and
    /// other ad networks.
    /// </summary>
    public void loadAdmobForMenu()
    {
        PlusButtonsAPIExample.mee.ShoweButtons();
        mee.loadInternalAd();
        loadBigAdsNow();
    }
    /// <summary>
    /// Requests the first AdMob interstitial only when the order string contains '1', ads were not
    /// bought, and no first request has been made in this run.
    /// </summary>
    public void loadAdmobForIngame()
    {
        if (totalAds.Contains("1"))
        {
            if (firstTimeAdmob && PlayerPrefs.GetString(NoAdsDone) != "true") //no ads done
            {
                interstitial = new InterstitialAd(adMobID);
                print("---requested admob...");
                interstitial.LoadAd(requestForAdmob);
                if (isTester)
                    jarToast("devlog frist ad requesteddd admob...");
                firstTimeAdmob = false;
            }
        }
        else
        {
            if (isTester)
                jarToast("admob intertitial not required");
            Debug.LogError("admob intertitial not required");
        }
    }
    public void ShowGPlus()
    {
        PlusButtonsAPIExample.mee.ShoweButtons();
    }
    public void clickstorePHP(string to, string typee)
    {
        StartCoroutine(clickstore(to, typee));
    }
    /// <summary>
    /// Reports a click to the server with a GET request built from package ID, target and type; the
    /// result is only logged.
    /// </summary>
    IEnumerator clickstore(string to, string typee)
    {
        WWW www = new WWW("http://galvenix.example/gamedownload/click.php?click_from=" + packageID + "&click_to=" + to + "&click_type=" + typee);
        yield return www;
        if (www.error == null)
        {
            print("devlog stored click to server.." + to + " " + typee);
        }
        else
        {
            print("Error at click to server.." + www.error);
        }
    }
    /// <summary>
    /// Reports an install once; loadBigAdsNow guards it with the "firsttimeinstall" key, which is
    /// set before the request, so a failed request is not retried.
    /// </summary>
    IEnumerator installstore()
    {
        WWW www = new WWW("http://galvenix.example/gamedownload/installcount.php?gamesid=" + packageID);
        yield return www;
        if (www.error == null)
        {
            print("devlog stored install to server..");
        }
        else
        {
            print("Error at install to server.." + www.error);
        }
    }
    /// <summary>
    /// Hands subject, body and support address to the Java side to open a mail composer.
    /// </summary>
    public void sendGmailFeebBack(string subject, string text)
    {
        if (supportEmail.Length < 3)
        {
            jarToast("Support Email  not mentioned in editor.!");
            return;
        }
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jca.CallStatic("sendGmail", subject, text, supportEmail);
    }

    /// <summary>
    /// Sends feedback through the "feedbackcloud" script and thanks the user once a result object
    /// comes back.
    /// </summary>
    public void sendFeebBackCloud(string _subject, string _message)
    {
        var request = new ExecuteCloudScriptRequest()
        {
            FunctionParameter = new { message = _message, subject = _subject },
            FunctionName = "feedbackcloud", GeneratePlayStreamEvent = false,

        };

        PlayFabClientAPI.ExecuteCloudScript(request, result =>
        {
            Debug.Log(PlayFab.SimpleJson.SerializeObject(result));
            PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;


            if (jsonResult != null)
            {
                object value = null;
                jsonResult.TryGetValue("done", out value);
                Debug.Log("Seendone=" + value);
                jarToast("Thank You For Feedback..!");

            }
            else
            {
                jarToast("Cloud FeedBack Error..!");
            }

        }, error2 =>
        {
            Debug.Log("NetWork error");
        }, null);
    }

    /// <summary>
    /// Each share method sends the given text, or uponsharelink when the text is empty, to the
    /// matching Java share method.
    /// </summary>
    public void shareWhatsapp(string msg = "")
    {
        if (msg != string.Empty)
        {
            jarclass("shareWhatsapp", msg);
        }
        else
        {
            jarclass("shareWhatsapp", uponsharelink);
        }
    }
    public void shareTwitter(string msg = "")
    {
        if (msg != string.Empty)
        {
            jarclass("shareTwitter", msg);
        }
        else
        {
            jarclass("shareTwitter", uponsharelink);
        }
    }
    public void shareFBMessenger(string msg = "")
    {
        if (msg != string.Empty)
        {
            jarclass("shareFBMessenger", msg);
        }
        else
        {
            jarclass("shareFBMessenger", uponsharelink);
        }
    }
    public void shareFB(string msg = "")
    {
        if (msg != string.Empty)
        {
            jarclass("shareFB", msg);
        }
        else
        {
            jarclass("shareFB", uponsharelink);
        }
    }
    /// <summary>
    /// iOS share with the given text and uponsharelink as URL, no subject and no image.
    /// </summary>
    public void IOSShare(string msg = "")
    {
        CallSocialShareAdvanced(msg, string.Empty, uponsharelink, string.Empty);
    }

    public static void CallSocialShareAdvanced(string defaultTxt, string subject, string url, string img)
    {
        SocialSharingStruct conf = new SocialSharingStruct();
        conf.text = defaultTxt;
        conf.url = url;
        conf.image = img;
        conf.subject = subject;

        showSocialSharing(ref conf);
    }

    /// <summary>
    /// Java overload that takes a subject along with the message.
    /// </summary>
    public static void shareFBWithSubject(string msgg, string subject)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jc.CallStatic("shareFB", msgg, subject);
        Debug.Log("shareFBWithSubject= LogMsg=" + msgg + subject);
    }

    /// <summary>
    /// Shows a native toast and also writes the message to the error log.
    /// </summary>
    public static void jarToast(string msgg)
    {
        jarclass("showUnityMsg", msgg);
        Debug.LogError(msgg);
    }

    /// <summary>
    /// Calls a static one-string method on the Java activity class by name, making a new
    /// AndroidJavaClass each time.
    /// </summary>
    public static void jarclass(string method, string msgg)
    {

        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jca.CallStatic(method, msgg);
        Debug.Log("JarClass Method=" + method + " LogMsg=" + msgg);
    }
    public void usePromoCode(string message, string codee)
    {
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jca.CallStatic("showPromoCode", message, codee);
    }
    /// <summary>
    /// The Java side answers with a string; only exactly "true" counts as installed.
    /// </summary>
    public static bool isGameInstalled(string gamePackageID)
    {
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        string result = jca.CallStatic<string>("isInstalled", gamePackageID);
        if (result == "true")
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// An empty idd calls the four-argument Java popup; otherwise the id is passed as a fifth
    /// argument.
    /// </summary>
    public void showCustomPopup(string message, string yesbuttonname, string caclebutonname, string titlee = "", string idd = "")
    {
        Debug.Log("showCustomPopup " + idd);
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        if (idd == string.Empty)
        {
            jca.CallStatic("SHOWPOPUP", message, yesbuttonname, caclebutonname, titlee);
        }
        else
        {
            jca.CallStatic("SHOWPOPUP", message, yesbuttonname, caclebutonname, titlee, idd);
        }
    }

    /// <summary>
    /// Grants the reward only for a full view of an ad started by justVungleRewarded; the flag is
    /// cleared first so a repeated event can't grant twice.
    /// </summary>
    private void onAdFinishedEvent(AdFinishedEventArgs arg)
    {
        Debug.Log("onVungle AdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);
        if (arg.IsCompletedView && isVunglerewardednow)
        {
            isVunglerewardednow = false;
            anyvideoReward();
            trackVideoAdsAppsFlyer("Vungle", currentRewardDetrails);
            if (isTester)
                jarToast("Watched Vungle Video add Reward here...");
        }

    }
    /// <summary>
    /// Reports a shown ad ID through "setSeenGames"; LoadImage calls it after showing the menu ad.
    /// </summary>
    public void setSeen(string idd)
    {
        var request = new ExecuteCloudScriptRequest()
        {
            FunctionName = "setSeenGames",
            FunctionParameter = new { gameid = idd },
            GeneratePlayStreamEvent = false,
        };

        PlayFabClientAPI.ExecuteCloudScript(request, result =>
        {
            Debug.Log(PlayFab.SimpleJson.SerializeObject(result));
            PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;


            if (jsonResult != null)
            {
                object value = null;
                jsonResult.TryGetValue("done", out value);
                Debug.Log("Seendone=" + value);
            }
            else
            {
                jarToast("Cloud Games Error..!");
            }

        }, error2 =>
        {
            Debug.Log("NetWork error");
        }, null);
    }


    /// <summary>
    /// Tells the "setCounter" script that the exit page was used; the reply is only logged.
    /// </summary>
    public void setCounterExit()
    {
        var request = new ExecuteCloudScriptRequest()
        {
            FunctionName = "setCounter",
            FunctionParameter = new { exit = "true" },
            GeneratePlayStreamEvent = false,
        };

        PlayFabClientAPI.ExecuteCloudScript(request, result =>
        {
            Debug.Log(PlayFab.SimpleJson.SerializeObject(result));
            PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;


            if (jsonResult != null)
            {
                object value = null;
                jsonResult.TryGetValue("done", out value);
                Debug.Log("setCounter=" + value);
            }
            else
            {
                jarToast("setCounter Cloud Games Error..!");
            }

        }, error2 =>
        {
            Debug.Log("NetWork error");
        }, null);
    }

    /// <summary>
    /// Only the "rewarded" placement arms the Unity reward flag, so other placements finish without
    /// a reward. Non-rewarded placements also stamp adshowenAt, so rewarded videos don't delay the
    /// next interstitial. Returns false when the placement isn't ready, letting callers fall back.
    /// </summary>
    public bool ShowUnityRewardedAd(string locationkey = "rewarded")
    {
        if (locationkey == "rewarded")
        {
            isUnityrewardednow = true;
        }
        else
        {
            isUnityrewardednow = false;
        }
        if (Advertisement.IsReady(locationkey))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResultOfUnityAd;

            Advertisement.Show(locationkey, options);
            if (locationkey != "rewarded" && locationkey != "rewardedVideo")
            {
                adshowenAt = Time.time;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns false when no AdMob rewarded video is loaded, so callers can try another provider;
    /// the reward comes later in HandleRewardBasedVideoRewarded.
    /// </summary>
    public bool ShowGoogleRewardedAd()
    {
        if (this.rewardBasedVideo != null && this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
            if (isTester)
                jarToast("Reward Video From Google");
            return true;

        }
        return false;
    }
    /// <summary>
    /// Records what to grant, then tries the providers in the order chosen by RewardVideoTop:
    /// AdMob, Unity, Vungle or Unity, AdMob, Vungle.
    /// </summary>
    public void showAnyRewardedVideo(GTARewardType rewardDetails)
    {
        currentRewardDetrails = rewardDetails;
        if (RewardVideoTop == "1")
        {
            AdmobVideoOnTop();
        }
        else
        {
            UnityVideoOnTop();
        }
    }
    void AdmobVideoOnTop()
    {
        if (!ShowGoogleRewardedAd())     //video load from Google
        {
            if (isTester)
                jarToast("1Google Ad is not ready Show Unity now..");
            if (!ShowUnityRewardedAd("rewarded")) //not loaded from Unity
            {
                if (isTester)
                    jarToast("2Unity Ad is not ready Show Vungle now..");
                justVungleRewarded();
            }
        }
    }
    void UnityVideoOnTop()
    {

        if (!ShowUnityRewardedAd("rewarded"))
        {

            if (isTester)
                jarToast("1Unity Ad is not ready Show Unity now..");
            if (!ShowGoogleRewardedAd()) //video load from Google
            {
                if (isTester)
                    jarToast("2Google Ad is not ready Show Vungle now..");
                justVungleRewarded();
            }
        }

    }
    /// <summary>
    /// Last step of the fallback chain; if Vungle has nothing either, no video plays and no reward
    /// is given.
    /// </summary>
    void justVungleRewarded()
    {
        if (Vungle.isAdvertAvailable())
        {
            Dictionary<string, object> options2 = new Dictionary<string, object>();
            options2["incentivized"] = true;
            options2["placement"] = "rewarded";
            isVunglerewardednow = true;
            Vungle.playAdWithOptions(options2);
        }
        else
        {
            Debug.LogError("Vungle Also Not availble..");
        }
    }


    /// <summary>
    /// Only a finished, rewarded Unity view grants the reward; skipped or failed views grant
    /// nothing.
    /// </summary>
    private void HandleShowResultOfUnityAd(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("UnityAd successfully shown.");
                if (isUnityrewardednow)
                {
                    isUnityrewardednow = false;
                    anyvideoReward();
                    trackVideoAdsAppsFlyer("Unity", currentRewardDetrails);
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    /// <summary>
    /// format is JPG or PNG and media is the image as a base64 string passed across to Java.
    /// </summary>
    private static void StartShareIntent(string caption, string message, string subject, string media, string filters, int format, bool saveImageToGallery = false)
    {

        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jca.CallStatic("StartShareIntentMedia", caption, message, subject, media, filters, saveImageToGallery, format);
    }

    private static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern = "")
    {
        StartShareIntentWithSubject(caption, message, string.Empty, texture, packageNamePattern);
    }

    /// <summary>
    /// Encodes the texture as PNG and base64, since the Java call takes strings.
    /// </summary>
    private static void StartShareIntentWithSubject(string caption, string message, string subject, Texture2D texture, string packageNamePattern = "")
    {
        byte[] bArray = texture.EncodeToPNG();
        string encodedString = Convert.ToBase64String(bArray);
        StartShareIntent(caption, message, subject, encodedString, packageNamePattern, PNG);
    }

    /// <summary>
    /// Waits for the end of the frame so ReadPixels copies a fully drawn screen. The texture is
    /// destroyed only after it has been encoded into the share call.
    /// </summary>
    private IEnumerator PostScreenshot()
    {
        yield return new WaitForEndOfFrame();

        var width = Screen.width;
        var height = Screen.height;
        var tex = new Texture2D(width, height, TextureFormat.RGB24, false);

        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        tex.Apply();
        StartShareIntent("Hello Share Intent", "This is my text to share", tex);
        Destroy(tex);
    }

    public void ShareScreehshotFullScreen()
    {
        StartCoroutine(PostScreenshot());
    }

    /// <summary>
    /// Destroys the texture passed in, so the caller must not use it after this call.
    /// </summary>
    public void PostScreenshotAlreadyImg(Texture2D tex)
    {
        StartShareIntent("Hello Share Intent", "This is my text to share", tex);
        Destroy(tex);
    }

    #region In-App Purchases
    void queryInventory()
    {
        GoogleIAB.queryInventory(skus);
    }
    /// <summary>
    /// indx follows the positions listed for skus; the discount product sits after the configured
    /// ones.
    /// </summary>
    public void PurchaseItem(int indx)
    {
        GoogleIAB.purchaseProduct(skus[indx]);
    }
    /// <summary>
    /// Stores each product's price in PlayerPrefs under its product ID, replays every owned
    /// purchase through purchaseSucceededEvent to restore it, and toasts the restore once per
    /// install via the "toastedd" key. The skus parameter hides the field inside this method.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        Debug.Log(string.Format("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
        Utils.logObject(purchases);
        Utils.logObject(skus);

        foreach (var item in skus)
        {
            PlayerPrefs.SetString(item.productId, item.price); //store sku price
        }

        foreach (var item in purchases)
        {
            purchaseSucceededEvent(item);
        }

        if (purchases.Count > 0)
        {
            if (!PlayerPrefs.HasKey("toastedd"))
            {
                PlayerPrefs.SetInt("toastedd", 1);
                jarToast("Purchases restored..!");
            }
        }
    }
    void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
        Debug.Log("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
    }
    /// <summary>
    /// Checks run in order skus[0] to skus[3], then discountID, then skus[4], so skus needs at
    /// least four entries before a discount purchase is reached. Each character loop reads and
    /// writes the count five times; an unset count, read as 1, becomes 6.
    /// </summary>
    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        Debug.Log("purchaseSucceededEvent: " + purchase);
        if (purchase.productId == skus[0])
        {
            Debug.Log("Removed Ads.done.");
            PlayerPrefs.SetString(NoAdsDone, "true");

        }
        else if (purchase.productId == skus[1])
        {
            PlayerPrefs.SetInt(StoreManager.LevelsUnlock, 20);
            Debug.Log("Unlock Pro.done.");
        }
        else if (purchase.productId == skus[2])
        {
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("Character", PlayerPrefs.GetInt("Character", 1) + 1);
            }
            Debug.Log("Unlock Pro.done.");
        }
        else if (purchase.productId == skus[3])
        {
            PlayerPrefs.SetInt(StoreManager.LevelsUnlock, 20);
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("Character", PlayerPrefs.GetInt("Character", 1) + 1);
            }
            Debug.Log("Unlock Pro.done.");
        }
        else if (purchase.productId == discountID)
        {
            for (int i = 0; i < 5; i++)
            {
                PlayerPrefs.SetInt("Character", PlayerPrefs.GetInt("Character", 1) + 1);
            }
            Debug.Log("discount.done.");
        }
        else if (purchase.productId == skus[4])
        {
            PlayerPrefsX.SetBool("FreeResumes", true);
            if (LevelFail.Instance)
            {
                LevelFail.Instance.ResumeGame();
            }
        }
    }
    #endregion In-App Purchases


    /// <summary>
    /// AdMob reward callback; unlike Unity and Vungle there is no flag check, since only rewarded
    /// videos come through this path.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        anyvideoReward();
        trackVideoAdsAppsFlyer("Google" , currentRewardDetrails);
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded" + " event received");
        if (this.rewardBasedVideo != null && this.rewardBasedVideo.IsLoaded())
        {
            //Here you can continue your code where you wanted to Show video
        }
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted" + " event received");
    }

    /// <summary>
    /// Loads the next rewarded video as soon as one closes, so one is usually ready for the next
    /// request.
    /// </summary>
    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        this.rewardBasedVideo.LoadAd(new AdRequest.Builder().Build(), Reward_Video_Id);
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }
    /// <summary>
    /// Menu Ad Logic
    /// </summary>
    public static string currentAdId = string.Empty;
    /// <summary>
    /// Static counters: currentAdId is the ID reported through setSeen, and adCounter counts ad
    /// slots between cloud resets.
    /// </summary>
    public static int adCounter = 0;

    private WWW www2;
    private bool isShowingMenuAd;
    private Texture2D currentImageforInternalAd;

    /// <summary>
    /// An image URL of two characters or fewer counts as none; on the startup scene that leads
    /// straight to Menu.
    /// </summary>
    void loadImageForMenuAd(string imageToLoad, string idOfGame)
    {
        currentAdId = idOfGame;
        if (imageToLoad != null && imageToLoad.Length > 2)
        {
            StartCoroutine(this.LoadImage(imageToLoad));
        }
        else
        {
            if (SceneManager.GetActiveScene().buildIndex == 0)
            {
                SceneManager.LoadScene("Menu");
            }
        }

    }


    /// <summary>
    /// Grants the reward chosen before the video. The reload case saves the player's position and
    /// mission counters to PlayerPrefs and sets "Reload" to "true" before loading "Level" again.
    /// Reward types not listed here grant nothing.
    /// </summary>
    public void anyvideoReward()
    {
        if (currentRewardDetrails == GTARewardType.coins1000)
        {
            StoreManager.AddCoins(1000);
            if (WatchVideoPop.Instance)
            {
                WatchVideoPop.Instance.gameObject.SetActive(true);
            }
        }
        else if (currentRewardDetrails == GTARewardType.coins1000Mormal)
        {
            StoreManager.AddCoins(1000);
        }
        else if (currentRewardDetrails == GTARewardType.unlockWeapon)
        {
            Debug.Log(currentRewardDetrails);
            WeaponSelection.Instance.checkVideoUnlockButtons();
        }
        else if (currentRewardDetrails == GTARewardType.unlockmissions)
        {
            LevelSelectionHandler.Instance.checkVideoUnlockButtons();
        }
        else if (currentRewardDetrails == GTARewardType.unlockallcharacters)
        {
            CharacterSelection.Instance.checkVideoUnlockButtons();
        }
        else if (currentRewardDetrails == GTARewardType.reload)
        {
            GameObject player = GameObject.FindGameObjectWithTag("Player");

            PlayerPrefs.SetFloat("Playerposx", player.transform.position.x);
            PlayerPrefs.SetFloat("Playerposy", player.transform.position.y);
            PlayerPrefs.SetFloat("Playerposz", player.transform.position.z);

            PlayerPrefs.SetInt("Bikes", MissionsManager.Instance.bikestaken);
            PlayerPrefs.SetInt("Cars", MissionsManager.Instance.carstaken);
            PlayerPrefs.SetInt("VehiclesDestroyed", MissionsManager.Instance.vehiclesdestroyed);
            PlayerPrefs.SetInt("PoepleKilled", MissionsManager.Instance.peoplekilled);
            PlayerPrefs.SetString("Reload", "true");
            SceneManager.LoadScene("Level");
        }
        else if (currentRewardDetrails == GTARewardType.coins2000)
        {
            StoreManager.AddCoins(2000);
        }
    }


    /// <summary>
    /// On success the forced-menu timer is cancelled; on the startup scene the image shows as the
    /// menu ad and is reported as seen, elsewhere it is cached for internalAd. A failure on the
    /// startup scene moves to Menu, elsewhere it is ignored.
    /// </summary>
    private IEnumerator LoadImage(string imgg)
    {
        isShowingMenuAd = true;
        www2 = new WWW(imgg);

        yield return www2;

        if (string.IsNullOrEmpty(www2.error))
        {
            CancelInvoke("goforcefullyToMenu");
            if (SceneManager.GetActiveScene().buildIndex == 0)
            {
                MenuAdPopup.Instance.ShowMenuAd(www2.texture);
                mee.setSeen(currentAdId);
            }
            else
            {
                currentImageforInternalAd = www2.texture;
            }

        }
        else
        {
            if (SceneManager.GetActiveScene().buildIndex == 0)
            {
                if (isTester)
                    jarToast("mimg:" + www2.error);
                SceneManager.LoadScene("Menu");
                print("devlog pic png NOT loaded IO=" + imgg + " Error=" + www2.error);
            }
        }
    }
    /// <summary>
    /// On error popupAdImg keeps its previous value, which stays null if no image ever loaded, and
    /// showPopUpAd then hides the popup.
    /// </summary>
    private IEnumerator LoadImageForPopup(string imgg)
    {

        WWW www2 = new WWW(imgg);

        yield return www2;

        if (www2.error == null)
        {
            popupAdImg = www2.texture;
        }
    }



    /// <summary>
    /// Sends orientation and the current adCounter to "getInternalAds". An "internalad" value in
    /// the "id==image==link" form loads a new image, and a non-zero "adCounter" in the reply resets
    /// the local counter to 0.
    /// </summary>
    public void loadInternalAd()
    {
        string ortn = "1";
        if (isLandScapeGame)
        {
            ortn = "2";
        }
        var request = new ExecuteCloudScriptRequest()
        {
            FunctionParameter = new { orientation = ortn, internalad = "false", adCounter = adCounter },
            FunctionName = "getInternalAds",
            GeneratePlayStreamEvent = true,
        };
        Debug.Log("calling getInternalAds");
        PlayFabClientAPI.ExecuteCloudScript(request, result =>
        {
            Debug.Log(PlayFab.SimpleJson.SerializeObject(result));
            PlayFab.Json.JsonObject jsonResult = (PlayFab.Json.JsonObject)result.FunctionResult;

            if (jsonResult != null)
            {
                object value = null;
                jsonResult.TryGetValue("FinalObj", out value);
                Debug.Log("got menu AddInUnity=" + value.ToString());

                Dictionary<string, string> dataa =
            PlayFab.SimpleJson.DeserializeObject<Dictionary<string, string>>(value.ToString(),
            PlayFab.Internal.PlayFabUtil.ApiSerializerStrategy);

                if (dataa["internalad"] != "false")
                {
                    Debug.Log("dataa [internalad]=" + dataa["internalad"]);
                    string[] adDetails = dataa["internalad"].Split(Seps, StringSplitOptions.RemoveEmptyEntries);

                    if (adDetails.Length > 2)
                    {
                        GirlGameConfigs.menuAdClickLink = adDetails[2];
                        Debug.Log("Cloud internalad ImgDetails=" + adDetails[0] + "," + adDetails[1]);
                        loadImageForMenuAd(adDetails[1], adDetails[0]);
                    }
                }
                if (dataa.ContainsKey("adCounter")&&dataa["adCounter"] != "0" && dataa["adCounter"] != null)
                {
                    Debug.Log("finalDataDictionary[adCounter]=" + dataa["adCounter"]);
                    if (isTester)
                        jarToast("internal ads reset at=" + adCounter);
                    adCounter = 0;
                }

            }
            else
            {
                jarToast("Cloud Games Error..!");
            }

        }, error2 =>
        {
            Debug.Log("NetWork error");
            jarToast("Network Connection Error..!");
        }, null);
    }
    /// <summary>
    /// Opens the store page through the market URL scheme for this package.
    /// </summary>
    public void rateNow()
    {
        Application.OpenURL("market://details?id=" + packageID);
    }
    public static void hidePlusButton()
    {
        PlusButtonsAPIExample.mee.HideButtons();
    }


    /// <summary>
    /// Sends an analytics hit named "LC", "LF" or "INL" with the current level; other page types
    /// send nothing.
    /// </summary>
    public void SendEventToApsFlyer(AdsPageType action)
    {
        switch (action)
        {
            case AdsPageType.lc:
                string[] keyss = { "won", "levelnumber" };
                string[] valss = { "1", currentLevel.ToString() };
                Analytics.gua.sendEventHit("LC", currentLevel.ToString());
                break;
            case AdsPageType.lf:
                keyss = new string[] { "fail", "levelnumber" };
                valss = new string[] { "1", currentLevel.ToString() };
                Analytics.gua.sendEventHit("LF", currentLevel.ToString());
                break;
            case AdsPageType.ingame:
                keyss = new string[] { "reached" };
                valss = new string[] { action.ToString() };
                Analytics.gua.sendEventHit("INL", currentLevel.ToString());
                break;
        }

    }

    public Image MoreGamesImage;

    //popup ad display logic from here
    string linkTopopup;
    /// <summary>
    /// Builds a sprite from the whole downloaded texture with its pivot at the bottom-left and
    /// captures the click link at display time; without an image the popup stays hidden.
    /// </summary>
    public void showPopUpAd()
    {
        if (GirlGameConfigs.popupAdImg != null)
        {
            MoreGamesImage.sprite = Sprite.Create(GirlGameConfigs.popupAdImg, new Rect(0, 0, GirlGameConfigs.popupAdImg.width, GirlGameConfigs.popupAdImg.height), new Vector2(0, 0));
            MoreGamesImage.enabled = true;
            linkTopopup = GirlGameConfigs.popupAdClickLink;
        }
        else
        {
            MoreGamesImage.enabled = false;
        }

    }
    public void HideMoreGamesPopup()
    {
        MoreGamesImage.enabled = false;
    }

    /// <summary>
    /// Opens the link captured by the last showPopUpAd call.
    /// </summary>
    public void PopupMoreGamesImageClick()
    {
        Debug.Log("Level Complete More Games Clicked");
        Application.OpenURL(linkTopopup);
    }

    public void trackVideoAdsAppsFlyer(string videoo,GTARewardType typee)
    {
        string[] keyss = { "Video", "type" };
        string[] valss = { };
        if (typee == GTARewardType.coins1000)
        {
            valss = new string[] { videoo, "coins" };
        }
        if (typee == GTARewardType.unlockmissions)
        {
            valss = new string[] { videoo, "missions" };
        }
        if (typee == GTARewardType.unlockWeapon)
        {
            valss = new string[] { videoo, "weapons" };
        }
    }

    /// <summary>
    /// Switches every platform ID, the title ID and the SKU list to their iOS counterparts.
    /// </summary>
    void SetValuesToDefault()
    {
        PlayFabTitleId = PlayFabTitleIdIOS;
        adMobID = adMobIDIOS;
        UnityadsID = UnityadsIDIOS;
        Reward_Video_Id = Reward_Video_IdIOS;
        vungleID = vungleIDIOS;
        publickey = publickeyIOS;
        skus = skusIOS;
    }

    /// <summary>
    /// timeInMSecs is the delay in milliseconds before the notification fires.
    /// </summary>
    public void createLocalNotif(string message, string Titlee, long timeInMSecs)
    {
        AndroidJavaClass jca = new AndroidJavaClass("com.example.passmsg.MainActivity");
        jca.CallStatic("createLocalNotification", message, Titlee, timeInMSecs);
    }

    /// <summary>
    /// Reads a pending value from the Java side and grants its first run of digits as coins, so
    /// "reward 1000" gives 1000. It then cancels every scheduled notification and schedules three
    /// more, 86,400,000 ms (one day) apart, each with a random text.
    /// </summary>
    void btmLocalNotifications()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.example.passmsg.MainActivity");

        string notifValue = jc.CallStatic<string>("getLocalNotifValues");
        if (notifValue != null && notifValue.Length>1)
        {
            int result = 0;
            Int32.TryParse(Regex.Match(notifValue, @"\d+").Value, out result);
            if (result > 0)
            {
                Debug.Log("coins#######" + result);
                jarToast(result + " Coins added..!");
                StoreManager.AddCoins(result);
            }
        }

        jc.CallStatic("CancleAllLocalNotifs");
        createLocalNotif(localNotifList[UnityEngine.Random.Range(0, localNotifList.Length)] + gameName, gameName, 86400 * 1000); //one day
        createLocalNotif(localNotifList[UnityEngine.Random.Range(0, localNotifList.Length)] + gameName, gameName, 86400 * 2 * 1000); //two day
        createLocalNotif(localNotifList[UnityEngine.Random.Range(0, localNotifList.Length)] + gameName, gameName, 86400 * 3 * 1000); //three day
    }
}

/*
 * Covers the game's links to outside services: rewarded and interstitial ads with the banner,
 * in-app purchases, cloud save and load, and achievements, all driven through Play commands.
 * TestStore's static Pays and Receipt switch the store between refusing and paying. They outlive a
 * single test, so the paying test resets them in a finally block. A new device starts with 3
 * diamonds and 0 in purchases, and the unpaid and refused cases assert that both stay unchanged.
 */
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

public class ServiceTests
{
    [Fact]
    public void RewardedVideosPayForTheButtonThatStartedThem()
    {
        Play play = new Play().InGame();
        play.Run("click btn_ad AdManager.RewardviewAdshow");
        // A new game holds 3 diamonds and the plain ad button pays 5, so 3 + 5 = 8; the effect
        // clone names that Dia5 payout.
        Assert.Equal(8, Play.UI.iSamPoint);
        Assert.Equal(1, Play.UI.ShowAd_count);
        Assert.Contains("AdEffect(Clone) [Dia5]", play.Run("show AdEffect(Clone)"));
        // The ad leaves the sound effect switch on and Hit_source still playing.
        Assert.True(SoundManager.Instance.Effect_State);
        Assert.True(SoundManager.Instance.Hit_source.isPlaying);

        play.Run("click btn_Item_ad AdManager.RewardviewAdshow", "click ax_showad_reward AdManager.RewardviewAdshow");
        // Each button pays its own amount: the item ad pays 5 and the ax ad pays 15, taking 8 to
        // 28.
        Assert.Equal(8 + 5 + 15, Play.UI.iSamPoint);

        Play.UI.enemy_reward_value = 4;
        play.Run("click enemy_showad_reward AdManager.RewardviewAdshow");
        // With enemy_reward_value set to 4, the enemy ad pays 20, so 28 becomes 48.
        Assert.Equal(28 + 20, Play.UI.iSamPoint);

        // With a saw stack of 9 set first, the saw ad leaves iSaw_level at 1 with the upgrade
        // flagged active. The bill ad sets its stack to 1 and sets its flag.
        Play.UI.iSaw_Stack = 9;
        play.Run("click btn_showad_saw_up AdManager.RewardviewAdshow", "click btn_show_bill_up AdManager.RewardviewAdshow");
        Assert.Equal(1, Play.UI.iSaw_level);
        Assert.True(Play.UI.bactive_Upgrade_Saw);
        Assert.Equal(1, Play.UI.iHelper_ad_bill_Stack);
        Assert.True(Play.UI.bHelper_ad_bill);
    }

    [Fact]
    public void BackToLobbyThroughTheInterstitialAndBannerComesBack()
    {
        Play play = new Play().InGame();
        AdManager ads = AdManager.instance;
        // The banner appears only after about five seconds in game.
        play.Run("wait 5.5");
        Assert.True(ads.bannerView.Showing);
        // Opening the skill panel hides the banner, and leaving it with Exit brings the banner
        // back.
        play.Run("click btn_skill UImanager.btn_Skill");
        Assert.False(ads.bannerView.Showing);
        play.Run("click btn_exit UImanager.btn_Exit");
        Assert.True(ads.bannerView.Showing);
        play.Run("click btn_back UImanager.btn_Back_Lobby");
        Assert.Contains("HomePanel (open)", play.Run("show HomePanel"));
        // The interstitial is shown from the AdManager back button, which then loads the lobby.
        Assert.Contains("ad: interstitial shown", play.Run("click btn_Back_Lobby AdManager.interstitialAdshow"));
        Assert.Equal("LobbyScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void StoreShowsPricesAndAPlayersPurchaseEndsUnpaid()
    {
        Play play = new Play().InGame();
        string screen = play.Run("click btn_free UImanager.btn_Ad", "show");
        Assert.Contains("item0_label: 500 diamonds ₩3,300[-]", screen);
        Assert.Contains("hot_item_label: Starter package ₩2,200[-]", screen);
        // While TestStore.Pays is false, each product prints purchase failed and grants nothing.
        // Diamonds stay at 3, and the purchase total and tickets stay at 0.
        foreach (string buy in new[] { "shop_sam_55000", "shop_sam_starter_package", "shop_set_package", "shop_ticket_2", "shop_spc_4" })
            Assert.Contains("purchase failed", play.Run("click btn_buy UImanager." + buy));
        Assert.Equal(3, Play.UI.iSamPoint);
        Assert.Equal(0, Play.UI.total_purchase);
        Assert.Equal(0, Play.UI.Buy_Ticket_Count);
    }

    [Fact]
    public void NoCommandPassesThePurchaseOrTicketCheck()
    {
        Play play = new Play().InGame();
        // A direct call to the purchase completion is refused because no button in the scene calls
        // it. The Dungeon scene command leaves GameScene active.
        string said = play.Run("click x IAP_Manager.PurchaseComplete", "scene Dungeon");
        Assert.Contains("no button in this scene calls IAP_Manager.PurchaseComplete", said);
        Assert.Equal(3, Play.UI.iSamPoint);
        Assert.Equal(0, Play.UI.total_purchase);
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PaidPurchasesGrantWhatTheyName()
    {
        Play play = new Play().InGame();
        TestStore.Pays = true;
        try
        {
            play.Run("click btn_buy UImanager.shop_sam_3300");
            // The 3300 pack adds 500 diamonds, so 3 + 500 = 503, and it opens Get_Ax_Panel.
            Assert.Equal(503, Play.UI.iSamPoint);
            Assert.Contains("Get_Ax_Panel (open)", play.Run("show Get_Ax_Panel"));
            play.Run("click btn_ok UImanager.Close_Get_Ax", "click starter_package_Button UImanager.shop_sam_starter_package");
            // The starter package can be bought once: after a paid purchase its button is
            // disabled. The purchase leaves iBBong at 30 and buy_once_IAP_starter_package at 1.
            Assert.Contains("is disabled", play.Run("click starter_package_Button UImanager.shop_sam_starter_package"));
            Assert.Equal(30, Play.UI.iBBong);
            Assert.Equal(1, Play.UI.buy_once_IAP_starter_package);
            play.Run("click btn_buy UImanager.shop_saw_package", "click btn_buy UImanager.shop_ticket_2", "click btn_buy UImanager.shop_spc_4");
            Assert.Equal(9, Play.UI.iSaw_level);
            Assert.Equal(15, Play.UI.Buy_Ticket_Count);
            // total_purchase adds each paid price once: 3300 + 2200 + 5500 + 5500 + 11000 = 27500.
            Assert.Equal(3300 + 2200 + 5500 + 5500 + 11000, Play.UI.total_purchase);
            // Show_Weapon at -2 and the saved summer_event_buy flag are further effects of these
            // purchases.
            Assert.Equal(-2, Play.UI.Show_Weapon);
            Assert.Equal(1, PlayerPrefs.GetInt("summer_event_buy"));

            int diamonds = Play.UI.iSamPoint;
            // A receipt naming another product, and then text that is not a receipt at all, must
            // each leave the diamond count where it was.
            TestStore.Receipt = "{\"Store\":\"StandIn\",\"TransactionID\":\"T9\",\"ProductId\":\"shop_sam_55000\"}";
            play.Run("click btn_buy UImanager.shop_sam_3300");
            TestStore.Receipt = "not a receipt";
            play.Run("click btn_buy UImanager.shop_sam_3300");
            Assert.Equal(diamonds, Play.UI.iSamPoint);
        }
        finally { TestStore.Pays = false; TestStore.Receipt = null; }
    }

    [Fact]
    public void CloudSaveAndLoadBringProgressBackToAWipedDevice()
    {
        // The nickname is saved before boot so the cloud round trip can be checked for it.
        Play play = new Play("en-US", () => PlayerPrefs.SetString("Nick_Name", "Kim:1")).InGame();
        play.Run("tap 20", "click btn_home UImanager.btn_Home", "click btn_option LobbyManager.btn_Option", "click btn_save LobbyManager.btn_Save",
            "click btn_Cloud_Save LobbyManager._Test_SaveToCloud");
        // The saving label advances over time: one dot at once, three dots after 1 second and
        // Saved after 1.6 seconds. The panel is gone 2 seconds after that.
        Assert.Contains("Saving_state_Label: Saving.", play.Run("show Saving_state_Label"));
        Assert.Contains("Saving_state_Label: Saving...", play.Run("wait 1", "show Saving_state_Label"));
        Assert.Contains("Saving_state_Label: Saved", play.Run("wait 0.6", "show Saving_state_Label"));
        Assert.DoesNotContain("Saving_Panel", play.Run("wait 2", "show"));

        // Deleting all PlayerPrefs and rebooting on the same folder simulates a wiped device, so
        // only the cloud copy can bring progress back.
        PlayerPrefs.DeleteAll();
        play.Restart();
        play.Run("click btn_option LobbyManager.btn_Option", "click btn_Cloud_Load LobbyManager._Test_LoadFromCloud");
        Assert.Contains("loading_state_Label: Loaded", play.Run("wait 1.6", "show loading_state_Label"));
        Assert.Equal("Kim:1", PlayerPrefs.GetString("Nick_Name"));
        play.Run("wait 2", "click btn_close LobbyManager.btn_close");
        play.InGame();
        // 20 taps at 3 points each give 60, and the hit count of 20 comes back as well.
        Assert.Equal(60, Play.UI.iPoint);
        Assert.Equal(20f, Play.UI.iHitCount);
    }

    [Fact]
    public void CloudSaveBeforeTheFirstGameLoadsAsANewGame()
    {
        Play play = new Play();
        // The cloud save is taken before any game has been played.
        play.Run("click btn_option LobbyManager.btn_Option", "click btn_Cloud_Save LobbyManager._Test_SaveToCloud", "wait 3");
        PlayerPrefs.DeleteAll();
        play.Restart();
        play.Run("click btn_option LobbyManager.btn_Option", "click btn_Cloud_Load LobbyManager._Test_LoadFromCloud", "wait 3",
            "click btn_close LobbyManager.btn_close");
        play.InGame().Run("tap 10");
        // The load restores starting values that match a new device: weapon level 1, 3 diamonds,
        // and 30 points from 10 taps.
        Assert.Equal(1, Play.UI.iWeaponLevel);
        Assert.Equal(3, Play.UI.iSamPoint);
        Assert.Equal(30, Play.UI.iPoint);
    }

    [Fact]
    public void CloudLoadWithNothingSavedFails()
    {
        Play play = new Play();
        play.Run("click btn_option LobbyManager.btn_Option", "click btn_Cloud_Load LobbyManager._Test_LoadFromCloud");
        // load_state is -1 as soon as a load finds nothing saved, and the label shows the failure
        // 1.6 seconds later.
        Assert.Equal(-1, GPGSManager.Instance.load_state);
        Assert.Contains("loading_state_Label: Load failed", play.Run("wait 1.6", "show loading_state_Label"));
    }

    [Fact]
    public void AchievementsAreReportedAndListed()
    {
        // A seeded enemy level of 3 and 100000 points make game start-up report two achievements
        // at 100%, while a third identifier is not reported.
        Play play = new Play("en-US", () => { PlayerPrefs.SetFloat("iEnemyLevel", 3); PlayerPrefs.SetString("Point", "100000"); });
        string reports = play.Run("click btn_start LobbyManager.btn_Start", "wait 1.5");
        Assert.Contains("achievement CgkI0NKVzqcdEAIQBw 100%", reports);
        Assert.Contains("achievement CgkI0NKVzqcdEAIQCA 100%", reports);
        Assert.DoesNotContain("CgkI0NKVzqcdEAIQCQ", reports);
        play.Run("click btn_item UImanager.btn_Item");
        // Five critical upgrades after opening the item panel bring the reported achievement count
        // to at least 3.
        for (int i = 0; i < 5; i++) play.Run("click btn_criticalup UImanager.btn_CreticalUp");
        Assert.True(PlayGamesPlatform.Instance.Achievements.Count >= 3);
        string list = play.Run("click btn_gpgs AchieveManager.btn_GPGS_achieve");
        // The achievement list prints its count and the progress of each achievement.
        Assert.Contains("achievements: " + PlayGamesPlatform.Instance.Achievements.Count, list);
        Assert.Contains("CgkI0NKVzqcdEAIQBw 100%", list);
    }
}

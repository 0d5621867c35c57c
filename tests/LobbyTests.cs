/*
 * Drives the lobby and the first moments of the game through the Play helper. Each test builds a
 * fresh device, optionally seeds PlayerPrefs before boot, then issues click, wait, tap, key and
 * show commands and asserts on the printed screen text and on static game state. Restart reboots
 * on the same device, so anything asserted after it must have been persisted. The language comes
 * from the culture passed to Play, which is why the Korean-only notice and logo checks build ko-KR
 * devices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LobbyTests
{
    [Fact]
    public void LobbyOpensWithSavedSettingsAndTheUpdateBonus()
    {
        Play play = new Play("ko-KR", () =>
        {
            PlayerPrefs.SetInt("Load_Effect_State", 1);
            // The saved notice version is older than the version mark checked below, so the notice
            // opens, and with 11000 in total purchases the bonus applies.
            PlayerPrefs.SetString("active_notice", "3.04.01");
            PlayerPrefs.SetInt("total_purchase", 11000);
        });
        string screen = play.Run("show");
        Assert.Contains("Version_Mark: v.3.05.01", screen);
        Assert.Contains("Update_Notice_Panel (open)", screen);
        Assert.Contains("Logo_Image [Logo_KoreanVersion]", screen);
        // A saved Load_Effect_State of 1 leaves Effect_State false, while Hit_source still plays.
        Assert.False(SoundManager.Instance.Effect_State);
        Assert.True(SoundManager.Instance.Hit_source.isPlaying);

        play.Run("click btn_close LobbyManager.btn_close");
        play.InGame();
        // A Buy_Ticket_Count of 5 is the update bonus, which shows only once the notice is closed
        // and the game is entered.
        Assert.Equal(5, Play.UI.Buy_Ticket_Count);
    }

    [Fact]
    public void FreshInstallShowsNoticeWithoutBonusAndOtherLanguagesNone()
    {
        Play korean = new Play("ko-KR", () => PlayerPrefs.SetInt("total_purchase", 11000));
        Assert.Contains("Update_Notice_Panel (open)", korean.Run("show"));
        // Without a saved active_notice the Korean notice still opens, but the bonus stays 0
        // despite the 11000 in purchases.
        Assert.Equal(0, UImanager.buy_ticket_bonus);
        Assert.DoesNotContain("Update_Notice_Panel", new Play("en-US").Run("show"));
    }

    [Fact]
    public void PanelsOpenOneAtATime()
    {
        Play play = new Play();
        // Option is clicked while Help is open, and the assertions show it was ignored rather than
        // stacked.
        string screen = play.Run("click btn_help LobbyManager.btn_Help", "click btn_option LobbyManager.btn_Option", "show");
        Assert.Contains("HelpCanvas (open)", screen);
        Assert.DoesNotContain("OptionCanvas", screen);
        screen = play.Run("click btn_close LobbyManager.btn_close", "click btn_option LobbyManager.btn_Option", "show");
        Assert.Contains("OptionCanvas (open)", screen);
        Assert.DoesNotContain("HelpCanvas", screen);
        // With the option canvas open, Start neither prints GameScene nor switches the active
        // scene within half a second. The output and the scene name are joined so that one check
        // covers both.
        Assert.DoesNotContain("GameScene", play.Run("click btn_start LobbyManager.btn_Start", "wait 0.5") + SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SoundSwitchesStayAfterRestart()
    {
        Play play = new Play();
        play.Run("click btn_e_off LobbyManager.e_Off", "click btn_bg_off LobbyManager.bg_Off");
        // Restart reboots on the same device folder, so the switches must have been written to
        // PlayerPrefs.
        play.Restart();
        Assert.False(SoundManager.Instance.Effect_State);
        Assert.False(SoundManager.Instance.Hit_source.isPlaying);
        play.Run("click btn_e_on LobbyManager.e_On", "click btn_bg_on LobbyManager.bg_On");
        play.Restart();
        Assert.True(SoundManager.Instance.Effect_State);
        Assert.True(SoundManager.Instance.Hit_source.isPlaying);
    }

    [Fact]
    public void ChoosingALanguageChangesTextsAndLogo()
    {
        Play play = new Play("ko-KR");
        // Language and logo are set by separate handlers given the same index, and 2 selects both
        // English and the non-Korean logo.
        play.Run("click Language_English LobbyManager.Change_Language 2", "click Language_English LobbyManager.Change_Logo 2", "click btn_close LobbyManager.btn_close");
        Assert.Equal("English", Localization.language);
        Assert.Contains("Logo_Image [Logo_elseVersion]", play.Run("show Logo_Image"));
        play.InGame().Run("click btn_store UImanager.btn_Store");
        Assert.Contains("btn_wear_ICE: Buy", play.Run("show btn_wear_ICE"));
        play.Run("click btn_home UImanager.btn_Home", "click Language_Korean LobbyManager.Change_Language 1", "click Language_Korean LobbyManager.Change_Logo 1");
        Assert.Contains("Logo_Image [Logo_KoreanVersion]", play.Run("show Logo_Image"));
        // After switching back, the store buy label resolves to its Korean text again.
        Assert.Equal("구매", Localization.Get("G_Store_Btn_Buy"));
    }

    [Fact]
    public void LinksOpenAndQuitEnds()
    {
        Play play = new Play();
        // Each link button prints the URL it opens. The in-house ad check matches only the store
        // address prefix.
        Assert.Contains("open URL https://www.facebook.com/brivevik", play.Run("click btn_fb LobbyManager.Link_FaceBook"));
        Assert.Contains("open URL https://cafe.naver.com/brivevik", play.Run("click btn_cafe LobbyManager.Link_Naver_Cafe"));
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.brivevik.", play.Run("click InApp_Image LobbyManager.btn_ad_inhouse"));
        play.Run("click btn_quit LobbyManager.btn_Quit");
        // Quit only sets Engine.QuitRequested, so the test process keeps running.
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void StartLoadsTheGameScene()
    {
        Play play = new Play().InGame();
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        string screen = play.Run("show");
        // A new game starts with 3 on the diamond label, 0 on BBongLabel and the item1 weapon.
        Assert.Contains("UiDiaPontLabelObj: 3", screen);
        Assert.Contains("BBongLabel: 0", screen);
        Assert.Contains("Weapon [item1]", screen);
    }

    [Fact]
    public void ProgressIsSavedAndLoadedAndDoubleEscapeQuits()
    {
        Play play = new Play().InGame();
        // At 3 points a tap, 10 taps give 30, and that total is saved to PlayerPrefs as a string
        // once 3.1 seconds have passed.
        play.Run("tap 10", "wait 3.1");
        Assert.Equal("30", PlayerPrefs.GetString("Point"));
        play.Run("tap 5", "key escape", "key escape");
        Assert.True(Engine.QuitRequested);
        play.Restart();
        play.InGame();
        // The 5 extra taps had no wait before quitting, yet the reboot shows 45 points and 15
        // hits, so the quit path saved them too.
        Assert.Equal(45, Play.UI.iPoint);
        Assert.Equal(15, Play.UI.iHitCount);

        // Escape presses 0.5 seconds apart do not count as a double press, so the game keeps
        // running.
        play.Run("key escape", "wait 0.5", "key escape");
        Assert.False(Engine.QuitRequested);
    }

    [Fact]
    public void InhouseShowsAnImageOpensItsLinkAndGoesBack()
    {
        Play play = new Play();
        string screen = play.Run("scene Inhouse", "show");
        // The picture is one of four images, inh_0 to inh_3.
        Assert.Matches("Inhose_Image \\[inh_[0-3]\\]", screen);
        Assert.Contains("open URL https://play.google.com/store/apps/details?id=com.brivevik.lumi", play.Run("click btn_inhouse Inhouse_Scene.btn_Inhouse"));
        play.Run("click btn_back Inhouse_Scene.Back_Lobby");
        Assert.Equal("LobbyScene", SceneManager.GetActiveScene().name);
    }
}

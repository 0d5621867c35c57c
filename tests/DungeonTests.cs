/*
 * Drives the dungeon feature through the Play harness: each test seeds PlayerPrefs in the callback
 * given to Play, enters the game, then runs script commands (click an object and its handler, tap,
 * wait seconds, show text). The assertions check the returned screen text, PlayerPrefs, the shared
 * Play.UI values and the active scene. Axe64 supplies the axe level that opens the dungeon, and
 * the ticket tests move the stored sysString date to choose between a same-day visit and a new-day
 * visit.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DungeonTests
{
    static Play Axe64(Action before = null)
    {
        return new Play("en-US", () => { PlayerPrefs.SetInt("iWeaponLevel", 64); PlayerPrefs.SetInt("Show_Weapon", 64); before?.Invoke(); }).InGame();
    }

    [Fact]
    public void EntryPanelResetsFreeTicketsOnANewDayOnly()
    {
        Play play = Axe64(() => PlayerPrefs.SetInt("Buy_Ticket_Count", 3));
        string screen = play.Run("click btn_dungeon UImanager.Panel_on", "show");
        Assert.Equal(2, Play.UI.Ticket_Count);
        Assert.Contains("In_Dungeon_Panel (open)", screen);
        Assert.Contains("Ax_Image [item64]", screen);
        Assert.Contains("In_Dungeon_Label: Axe: [FFFFFFFF]Axe 64[-] | Damage: [FFFFFFFF]12,326[-]", screen);
        Assert.Contains("Ticket_Count_Label: 3", screen);

        Play.UI.Ticket_Count = 0;
        play.Run("click btn_exit UImanager.btn_Exit", "click btn_dungeon UImanager.Panel_on");
        Assert.Equal(0, Play.UI.Ticket_Count);

        // Storing yesterday's DateTime.ToBinary value makes the next opening a new day, so the
        // free count goes from 0 back to 2, while the same-day reopening above kept 0.
        PlayerPrefs.SetString("sysString", DateTime.Now.AddDays(-1).ToBinary().ToString());
        play.Run("click btn_exit UImanager.btn_Exit", "click btn_dungeon UImanager.Panel_on");
        Assert.Equal(2, Play.UI.Ticket_Count);
    }

    [Fact]
    public void DungeonStaysClosedUpToAxeLevel63()
    {
        Play play = new Play("en-US", () => PlayerPrefs.SetInt("iWeaponLevel", 63)).InGame();
        // Level 63 is one below the 64 that Axe64 uses, so the panel never appears.
        Assert.DoesNotContain("In_Dungeon_Panel", play.Run("click btn_dungeon UImanager.Panel_on", "show In_Dungeon_Panel"));
    }

    [Fact]
    public void FreeTicketsAreSpentBeforeBoughtOnesAndNoneKeepsTheDoorShut()
    {
        // Today's sysString prevents the new-day reset, leaving one free and one bought ticket:
        // the first entry spends the free one, the second the bought one, and the third finds none
        // and stays in GameScene.
        Play play = Axe64(() => { PlayerPrefs.SetInt("Ticket_Count", 1); PlayerPrefs.SetInt("Buy_Ticket_Count", 1); PlayerPrefs.SetString("sysString", DateTime.Now.ToBinary().ToString()); });
        play.Run("click btn_dungeon UImanager.Panel_on", "click btn_In_Dungeon UImanager.btn_In_Dungeon");
        Assert.Equal("Dungeon", SceneManager.GetActiveScene().name);
        Assert.Equal(0, PlayerPrefs.GetInt("Ticket_Count"));
        Assert.Equal(1, PlayerPrefs.GetInt("Buy_Ticket_Count"));

        play.Run("tap 1", "wait 60", "click btn_clear DungeonTree.go_GameScene", "wait 1.5", "click btn_dungeon UImanager.Panel_on", "click btn_In_Dungeon UImanager.btn_In_Dungeon");
        Assert.Equal(0, PlayerPrefs.GetInt("Buy_Ticket_Count"));

        play.Run("tap 1", "wait 60", "click btn_clear DungeonTree.go_GameScene", "wait 1.5", "click btn_dungeon UImanager.Panel_on", "click btn_In_Dungeon UImanager.btn_In_Dungeon", "click Btn_Ad_In_Dungeon UImanager.btn_In_Ad_Dungeon");
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TheRunCountsDownThrowsAxesAndCarriesTheWoodBackOnce()
    {
        Play play = Axe64();
        // A video's completed callback that comes after its reward was granted leaves the dungeon's music playing.
        AdManager.instance.HandleRewardBasedVideoCompleted(null, EventArgs.Empty);
        play.Run("click btn_dungeon UImanager.Panel_on", "click btn_In_Dungeon UImanager.btn_In_Dungeon", "wait 0.5");
        Assert.Same(SoundManager.Instance.Dungeon_Sound, SoundManager.Instance.Hit_source.clip);
        Assert.Contains("Timmer: Tap to start", play.Run("show Timmer"));
        // The first tap only starts the timer, so four taps give three hits of 123,260 wood each,
        // 369,780 in all, and the two seconds of waiting leave 58 on the clock.
        play.Run("tap 1", "wait 1", "tap 3", "wait 1");
        string screen = play.Run("show");
        Assert.Contains("Timmer: 58", screen);
        // 12326 damage, 10 wood a point
        Assert.Contains("Wood: 369,780", screen);
        Assert.Contains("DamageText(Clone): +123,260", screen);
        Assert.Equal(3, DungeonManager.Instance.Hit_Count);
        Assert.InRange(((DungeonTree)UnityEngine.Object.FindObjectOfType(typeof(DungeonTree))).UIHp.value, 0.999f, 0.99999f);

        // Counting from the first tap, 1 + 1 + 56 = 58 s keeps the run going, and 2.5 s more
        // passes the 60 s mark, which opens Clear.
        Assert.DoesNotContain("Clear (open)", play.Run("wait 56", "show Clear"));
        screen = play.Run("wait 2.5", "show");
        Assert.Contains("Clear (open)", screen);
        Assert.Contains("Clear_reward: Wood earned: 369,780 |  | Hits: 3", screen);
        // Taps after the clear add no hits.
        play.Run("tap 2");
        Assert.Equal(3, DungeonManager.Instance.Hit_Count);

        // An empty stored Point counts as 0; the wood is added once on the return, and the lobby
        // round trip after it adds nothing more.
        long before = PlayerPrefs.GetString("Point") == "" ? 0 : long.Parse(PlayerPrefs.GetString("Point"));
        play.Run("click btn_clear DungeonTree.go_GameScene", "wait 2");
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
        Assert.Equal(before + 369780, Play.UI.iPoint);
        Assert.Equal(0, DungeonManager.Instance.Dungeon_Wood);
        play.Run("click btn_home UImanager.btn_Home", "click btn_start LobbyManager.btn_Start", "wait 1.5");
        Assert.Equal(before + 369780, Play.UI.iPoint);
    }

    [Fact]
    public void EnteringThroughAVideoDoublesTheWood()
    {
        Play play = Axe64();
        play.Run("click btn_dungeon UImanager.Panel_on", "click Btn_Ad_In_Dungeon UImanager.btn_In_Ad_Dungeon", "wait 0.5");
        Assert.Equal("Dungeon", SceneManager.GetActiveScene().name);
        Assert.Equal(1, PlayerPrefs.GetInt("Ticket_Count"));
        // One start tap and one hit: the video entry doubles 123,260 to 246,520.
        play.Run("tap 2", "wait 1");
        Assert.Contains("Wood: 246,520", play.Run("show Wood"));
        Assert.Contains("DamageText(Clone): +246,520", play.Run("show DamageText(Clone)"));
    }

    [Fact]
    public void TicketShopShowsPricesAndBuyingEndsUnpaid()
    {
        Play play = Axe64();
        string screen = play.Run("click btn_dungeon UImanager.Panel_on", "click btn_ticket UImanager.Set_Buy_Ticket_Panel", "show");
        Assert.Contains("Buy_Ticket_Panel (open)", screen);
        Assert.Contains("Ticket_Info_1: 5 tickets ₩3,300", screen);
        Assert.Contains("Ticket_Info_2: 10 tickets ₩5,500", screen);
        // Without payment the purchase reports unpaid and no tickets are added.
        Assert.Contains("purchase failed: shop_ticket_1 (unpaid)", play.Run("click btn_buy UImanager.shop_ticket_1"));
        Assert.Equal(0, Play.UI.Buy_Ticket_Count);
    }
}

/*
 * Covers the main game loop through the Play harness: chopping and its damage labels, tree
 * level-ups, axe and skill upgrades with their cost rules, boosts and timed helpers, achievements,
 * coupons, notices, links and the way back to the lobby. With seeds PlayerPrefs before an English
 * game starts, and the assertions read the shared state in Play.UI, Player.Instance and
 * SoundManager.Instance after each batch of script commands. Point values in several tests rest on
 * a default tap being worth 3 points, as NoChopWhileADialogOrNoticeIsOpen shows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
    static Play With(System.Action before) { return new Play("en-US", before).InGame(); }

    [Fact]
    public void TappingChopsWoodWithSeparatedDamageLabels()
    {
        Play play = With(() => PlayerPrefs.SetInt("iWeaponLevel", 100));
        string screen = play.Run("tap 1", "show");
        // 3 * 100 * 100 + (3 * 100 / 100) * 20 * 1 = 30060
        Assert.Equal(30060, Play.UI.iPoint);
        Assert.Contains("UiPointLabelObj: 30,060", screen);
        Assert.Contains("Character [player_hit]", screen);
        Assert.Same(SoundManager.Instance.Hit_Sound, SoundManager.Instance.Effect_source.lastShot);
        // After 0.03 s the effect shows the same amount in white, 0.2 s later the character is
        // idle again, and a second after that the effect is gone.
        Assert.Contains("DamageEffect(Clone): [ffffff]+30,060", play.Run("wait 0.03", "show DamageEffect(Clone)"));
        Assert.Contains("Character [player_idle]", play.Run("wait 0.2", "show Character"));
        Assert.DoesNotContain("DamageEffect", play.Run("wait 1", "show"));
    }

    [Fact]
    public void CriticalHitsDoubleAndShowRed()
    {
        Play play = With(() => PlayerPrefs.SetInt("Criticalpercent", 100));
        // At 100 percent every tap is critical: the default 3 points is doubled to 6 and shown in
        // red.
        Assert.Contains("[ff0000]+6", play.Run("tap 1", "wait 0.03", "show"));
        Assert.Equal(6, Play.UI.iPoint);
    }

    [Fact]
    public void NoChopWhileADialogOrNoticeIsOpen()
    {
        Play play = new Play("en-US").InGame();
        // While the skill dialog is open the three taps earn nothing; after it closes they earn 3
        // each, 9 in all.
        play.Run("click btn_skill UImanager.btn_Skill", "tap 3");
        Assert.Equal(0, Play.UI.iPoint);
        play.Run("click btn_exit UImanager.btn_Exit", "tap 3");
        Assert.Equal(9, Play.UI.iPoint);
    }

    [Fact]
    public void TreeLevelsUpAtItsHpAndPaysItsReward()
    {
        // Each tap adds one hit, so 3999 + 1 reaches the level-4 tree's HP, and after the hit
        // count is set to 7499 the next tap takes the tree from level 5 to 6.
        Play play = With(() => { PlayerPrefs.SetFloat("iEnemyLevel", 4); PlayerPrefs.SetFloat("iHitCount", 3999); });
        play.Run("tap 1");
        Play.UI.iHitCount = 7499;
        string screen = play.Run("tap 1", "show");
        Assert.Equal(6f, Play.UI.iEnemyLevel);
        // the level-5 reward still pending is paid at its own value, 3
        Assert.Equal(6, Play.UI.iSamPoint);
        Assert.Contains("enemy_reward_panel (open)", screen);
        Assert.Contains("enemy_Info_label: Tree level 6 reached!", screen);
        Assert.Contains("BGSprite [Gamebg2]", screen);
        Assert.Contains("Enemy [6]", screen);
        play.Run("click btn_just UImanager.Just_reward", "click btn_just UImanager.Just_reward");
        // 3 + (6 - 1) / 5 = 4, paid once
        Assert.Equal(10, Play.UI.iSamPoint);
    }

    [Fact]
    public void TreesFrom20AreDrawnOnEnemy2WithTheirLevel()
    {
        Play play = With(() => { PlayerPrefs.SetFloat("iEnemyLevel", 20); PlayerPrefs.SetFloat("iHitCount", 13999999); });
        // From level 20 the tree is drawn on Enemy2, whose label carries the level; one tap past
        // 13,999,999 hits moves it to 21.
        Assert.Contains("Enemy2 [20]", play.Run("show Enemy2"));
        Assert.Contains("Enemy2 [21]", play.Run("tap 1", "show Enemy2"));
    }

    [Fact]
    public void AxeUpgradeFollowsItsCostRule()
    {
        Play play = With(() => PlayerPrefs.SetString("Point", "3000"));
        play.Run("click btn_store UImanager.btn_Store", "click btn_up UImanager.btn_ax_Upgrade");
        // The first upgrade costs 500 (3000 to 2500), and the next cost adds 500 + 2 * 2 * 445 =
        // 2280 to the 500 just paid, giving 2780.
        Assert.Equal(2, Play.UI.iWeaponLevel);
        Assert.Equal(2500, Play.UI.iPoint);
        Assert.Equal(2780, Play.UI.needIpoint);
        string screen = play.Run("wait 0.2", "show");
        Assert.Contains("ax_reward_panel (open)", screen);
        Assert.Contains("Weapon [item2]", screen);
        Assert.Contains("btn_wear2 [btn_wear]", screen);
        play.Run("click btn_exit UImanager.btn_Exit", "click btn_ax_reward UImanager.Just_reward");
        // Claiming the axe reward pays 3 diamonds, taking the starting 3 to 6.
        Assert.Equal(6, Play.UI.iSamPoint);

        // Points equal to the cost are not enough: 2780 against 2780 is refused, while the theory
        // below succeeds with 11 against 10.
        Play.UI.iPoint = 2780;
        play.Run("click btn_up UImanager.btn_ax_Upgrade");
        Assert.Equal(2, Play.UI.iWeaponLevel);
    }

    [Theory]
    [InlineData(29, 500 + 29 * 29 * 445)]
    [InlineData(60, 500 + 60 * 60 * 60 * 445)]
    [InlineData(100, 500 + 100L * 100 * 100 * 7000)]
    [InlineData(130, 500 + 130L * 130 * 130 * 300000)]
    public void AxeCostStepsByTheLevelReached(int level, long step)
    {
        // needPoint and needIpoint are both set to 10 and iPoint to 11, so the upgrade succeeds
        // from a known base cost.
        Play play = With(() => { PlayerPrefs.SetInt("iWeaponLevel", level - 1); PlayerPrefs.SetString("needPoint", "10"); });
        Play.UI.needIpoint = 10;
        Play.UI.iPoint = 11;
        play.Run("click btn_store UImanager.btn_Store", "click btn_up UImanager.btn_ax_Upgrade");
        Assert.Equal(10 + step, Play.UI.needIpoint);
    }

    [Fact]
    public void EquippingAnUnlockedAxeAndTheIceAxe()
    {
        Play play = With(() => PlayerPrefs.SetInt("iWeaponLevel", 3));
        play.Run("click btn_store UImanager.btn_Store", "click btn_wear2 Player.btn_wear");
        // Level 3 unlocks axe 2 but not axe 4.
        Assert.Equal(2, Player.Instance.Show_Weapon);
        Assert.Equal(2, Play.UI.Show_Weapon);
        Assert.Contains("Weapon [item2]", play.Run("show Weapon"));
        Assert.Contains("btn_wear4 is disabled", play.Run("click btn_wear4 Player.btn_wear"));

        play.Run("click btn_wear_ICE Player.btn_wear");
        // The ice axe opens AdPanel until summer_event_buy is 1; after that, wearing it sets
        // Show_Weapon to -2 and shows ICE_Effect, and wearing axe 1 hides the effect again.
        Assert.Contains("AdPanel (open)", play.Run("show AdPanel"));
        Play.UI.summer_event_buy = 1;
        play.Run("click btn_exit UImanager.btn_Exit", "click btn_store UImanager.btn_Store", "click btn_wear_ICE Player.btn_wear");
        Assert.Equal(-2, Play.UI.Show_Weapon);
        Assert.True(Player.Instance.ICE_Effect.activeSelf);
        play.Run("click btn_wear1 Player.btn_wear");
        Assert.False(Player.Instance.ICE_Effect.activeSelf);
    }

    [Fact]
    public void TheFourSkillsFollowTheirCostsAndCaps()
    {
        Play play = With(() => PlayerPrefs.SetString("Point", "100000"));
        play.Run("click btn_item UImanager.btn_Item");
        play.Run("click btn_criticalup UImanager.btn_CreticalUp", "click btn_criticalup UImanager.btn_CreticalUp");
        // Each click pays the current cost: critical 500 then 1900, leaving 4700 for the next;
        // muscle 500 then 1800, leaving 4100; attack speed and helper time 500 each. Each critical
        // level adds 2 percent.
        Assert.Equal(500 + 1400 + 2800, Play.UI.critical_cost);
        Assert.Equal(4, Play.UI.Criticalpercent);
        play.Run("click btn_MuscleUp UImanager.btn_MusCleUp", "click btn_MuscleUp UImanager.btn_MusCleUp");
        Assert.Equal(4100, Play.UI.muscle_cost);
        play.Run("click btn_asu UImanager.btn_attack_speed_up");
        Assert.Equal(11000, Play.UI.asu_cost);
        // One attack-speed level lowers the delay from 2.15 s to 2.05 s.
        Assert.Equal(2.05f, Player.Instance.HitdelayTime, 3);
        play.Run("click btn_htu UImanager.btn_HelperTimeUp");
        Assert.Equal(6500, Play.UI.htu_cost);
        Assert.Equal(0.5f, Play.UI.HelperUp);
        Assert.Equal(100000 - 500 - 1900 - 500 - 1800 - 500 - 500, Play.UI.iPoint);
        Assert.Contains("critical_up_label: LV. 2  (+4%) |  | Cost: 4,700", play.Run("show critical_up_label"));

        // Level 25 is the cap: the upgrade from 24 to 25 succeeds, and the next click finds the
        // button disabled.
        Play.UI.critical_level = 24;
        play.Run("click btn_criticalup UImanager.btn_CreticalUp");
        Assert.Equal(25, Play.UI.critical_level);
        Assert.Contains("btn_criticalup is disabled", play.Run("click btn_criticalup UImanager.btn_CreticalUp"));
    }

    [Fact]
    public void MuscleCostIsTheSameAfterAReload()
    {
        Play play = With(() => PlayerPrefs.SetString("Point", "100000"));
        play.Run("click btn_item UImanager.btn_Item", "click btn_MuscleUp UImanager.btn_MusCleUp", "click btn_MuscleUp UImanager.btn_MusCleUp", "wait 3.1");
        // The muscle cost after two upgrades survives Restart and the return to the game.
        long before = Play.UI.muscle_cost;
        play.Restart();
        play.InGame();
        Assert.Equal(before, Play.UI.muscle_cost);
    }

    [Fact]
    public void AxBoostIsBoughtUsedAndReusedOnAuto()
    {
        Play play = With(() => { PlayerPrefs.SetInt("iDiaPoint", 5); PlayerPrefs.SetInt("BBong_count", 49); });
        // Two boosts at 1 diamond each take 5 diamonds to 3.
        play.Run("click btn_buy_bbong UImanager.btn_buy_bbong", "click btn_buy_bbong UImanager.btn_buy_bbong");
        Assert.Equal(2, Play.UI.iBBong);
        Assert.Equal(3, Play.UI.iSamPoint);
        // the 50th boost reaches the first tier of its achievement
        Assert.Contains("achievement CgkI0NKVzqcdEAIQeg 100%", play.Run("click BBong UImanager.btn_ax_up", "click BBong60 UImanager.btn_bbong60", "click BBong UImanager.btn_ax_up", "tap 1"));
        Assert.True(Play.UI.bax_up);
        Assert.True(Play.UI.Auto_use_BBong);
        // While boosted, a tap earns 6 instead of 3. After 61 s the first boost has ended and auto
        // use has started the second; after another 61 s both are spent and auto use is off.
        Assert.Equal(6, Play.UI.iPoint);
        play.Run("wait 61");
        Assert.True(Play.UI.bax_up);
        Assert.Equal(0, Play.UI.iBBong);
        play.Run("wait 61");
        Assert.False(Play.UI.bax_up);
        Assert.False(Play.UI.Auto_use_BBong);
    }

    [Fact]
    public void AutoChoppingHitsEveryAttackDelayAndIsReused()
    {
        Play play = With(() => PlayerPrefs.SetInt("iDiaPoint", 11));
        play.Run("click btn_buy_auto UImanager.btn_buy_auto", "click btn_buy_auto UImanager.btn_buy_auto");
        play.Run("click btn_saw UImanager.Set_Upgrade_Saw", "click btn_saw_dia UImanager.btn_Upgrade_Saw_Sansam");
        play.Run("click Auto UImanager.btn_auto", "click Auto10 UImanager.btn_auto10", "click Auto UImanager.btn_auto");
        // one chop every 2.15 s: 4 in 10 s, each 1 hit and the saw's 1
        play.Run("wait 9.9");
        // 8 hits but 12 points, 3 for each of the 4 chops.
        Assert.Equal(8f, Play.UI.iHitCount);
        Assert.Equal(12, Play.UI.iPoint);
        Assert.True(Play.UI.burningMode);
        play.Run("wait 0.5");
        // The second auto starts as the first ends, keeping burning mode on with iAuto at 0; it
        // runs out within the next 10.5 s and empties the filter.
        Assert.True(Play.UI.burningMode);
        Assert.Equal(0, Play.UI.iAuto);
        play.Run("wait 10.5");
        Assert.False(Play.UI.burningMode);
        Assert.Equal(0f, Play.UI.Auto_Filter.fillAmount);
    }

    [Fact]
    public void HelperBirdChopsForItsTime()
    {
        Play play = With(() => PlayerPrefs.SetInt("iDiaPoint", 2));
        play.Run("click btn_buy_helper UImanager.btn_buy_helper", "click Helper UImanager.btn_helper", "click Helper1 UImanager.btn_helper1");
        Assert.True(Play.UI.bBirdHelper);
        // The bird works for about 30 s; anything from 360 to 450 points is accepted, and one use
        // is counted.
        play.Run("wait 31");
        Assert.False(Play.UI.bBirdHelper);
        Assert.InRange(Play.UI.iPoint, 3 * 120, 3 * 150);
        Assert.Equal(1, Play.UI.Helper_count);
    }

    [Fact]
    public void AchievementRewardsAreClaimedOncePerGoal()
    {
        Play play = With(() => { PlayerPrefs.SetFloat("iEnemyLevel", 2); PlayerPrefs.SetInt("com_achieve", 162); });
        string screen = play.Run("click btn_achieve UImanager.btn_Achieve", "show AchieveManager");
        // At tree level 2 the first goal shows 2 / 2; claiming it pays 5 diamonds once (3 to 8)
        // and moves the goal to 3.
        Assert.Contains("reward_0_label: 2 / 2", screen);
        play.Run("click btn_reward_0 AchieveManager.btn_reward_0", "click btn_reward_0 AchieveManager.btn_reward_0");
        Assert.Equal(8, Play.UI.iSamPoint);
        Assert.Equal(3, AchieveManager.Instance.goal_Enemy_level);
        // 163 of the 164 tiers
        Assert.Contains("achieve_label: 99.4%", play.Run("show achieve_label"));
    }

    [Fact]
    public void SawAndHelperUpgradesArePaidWithDiamonds()
    {
        Play play = With(() => { PlayerPrefs.SetInt("iDiaPoint", 14); PlayerPrefs.SetInt("iSaw_Stack", 9); });
        // With 14 diamonds and a saw stack of 9, the saw upgrade and one helper bill upgrade cost
        // 10 diamonds together, leaving 4. A second bill click changes nothing, and both effects
        // end within 121 s.
        play.Run("click btn_saw UImanager.Set_Upgrade_Saw", "click btn_saw_dia UImanager.btn_Upgrade_Saw_Sansam");
        Assert.Equal(1, Play.UI.iSaw_level);
        Assert.Equal(0, Play.UI.iSaw_Stack);
        Assert.True(Play.UI.bactive_Upgrade_Saw);
        play.Run("click btn_bill UImanager.btn_game_helper_bill_up", "click btn_bill_dia UImanager.btn_helper_billup_sansam");
        Assert.Equal(1, Play.UI.iHelper_ad_bill_Stack);
        Assert.Equal(4, Play.UI.iSamPoint);
        play.Run("click btn_bill_dia UImanager.btn_helper_billup_sansam");
        Assert.Equal(1, Play.UI.iHelper_ad_bill_Stack);
        play.Run("wait 121");
        Assert.False(Play.UI.bactive_Upgrade_Saw);
        Assert.False(Play.UI.bHelper_ad_bill);
    }

    [Fact]
    public void CouponsPayOnceAndRefuseWrongCodes()
    {
        Play play = new Play().InGame();
        play.Run("click btn_coupon UImanager.btn_coupon", "type coupon_input 선녀와 나무꾼", "click btn_ok UImanager.btn_Coupon_OK");
        // The right code pays 100 diamonds on top of the starting 3 and is marked in
        // coupon_switch; reusing it or entering a wrong code pays nothing.
        Assert.Equal(103, Play.UI.iSamPoint);
        Assert.Equal("0000010", Play.UI.coupon_switch);
        Assert.Contains("coupon_list: Diamonds + 100", play.Run("show coupon_list"));
        play.Run("click btn_x UImanager.coupon_info_exit", "click btn_coupon UImanager.btn_coupon", "click btn_ok UImanager.btn_Coupon_OK");
        Assert.Contains("coupon_list: Coupon already used", play.Run("show coupon_list"));
        play.Run("type coupon_input nope", "click btn_ok UImanager.btn_Coupon_OK");
        Assert.Contains("coupon_list: Invalid coupon", play.Run("show coupon_list"));
        Assert.Equal(103, Play.UI.iSamPoint);
    }

    [Fact]
    public void NoticeHidesForTheRestOfTheDay()
    {
        // Korean locale: the notice opens in the game and blocks taps. Once it is hidden for today
        // and closed, two taps earn 6, and after Restart on the same day it stays hidden.
        Play play = new Play("ko-KR");
        play.Run("click btn_close LobbyManager.btn_close");
        play.InGame();
        Assert.Contains("InApp_Notice_Panel (open)", play.Run("show InApp_Notice_Panel"));
        play.Run("tap 2");
        Assert.Equal(0, Play.UI.iPoint);
        play.Run("click btn_check UImanager.Today_Hide_Check", "click btn_close UImanager.Close_InApp_1", "tap 2", "wait 3.1");
        Assert.Equal(6, Play.UI.iPoint);
        play.Restart();
        play.Run("click btn_close LobbyManager.btn_close");
        play.InGame();
        Assert.DoesNotContain("InApp_Notice_Panel", play.Run("show InApp_Notice_Panel"));
    }

    [Fact]
    public void LinksPayTheirDiamondsOnReturnOnce()
    {
        Play play = new Play().InGame();
        // Returning from the first link pays 50 diamonds (3 to 53); clicking it again pays
        // nothing, and the second link pays 100.
        Assert.Contains("open URL https://www.facebook.com/brivevik", play.Run("click btn_fb UImanager.btn_facebook", "wait 0.5"));
        Assert.Equal(53, Play.UI.iSamPoint);
        play.Run("click btn_fb UImanager.btn_facebook", "wait 0.5", "click btn_inhouse UImanager.onClick_inhouse2", "wait 0.5");
        Assert.Equal(153, Play.UI.iSamPoint);
    }

    [Fact]
    public void BackToTheLobby()
    {
        Play play = new Play().InGame();
        play.Run("click btn_home UImanager.btn_Home");
        Assert.Equal("LobbyScene", SceneManager.GetActiveScene().name);
        play.InGame();
        Assert.Equal("GameScene", SceneManager.GetActiveScene().name);
    }
}

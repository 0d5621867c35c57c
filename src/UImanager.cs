using UnityEngine;
using System;
using System.Collections;
using UnityEngine.SceneManagement;
using Firebase.Analytics;

/// <summary>
/// Scene-level manager reached by other scripts through the static Instance; nearly all of its
/// state is public so that other managers and the NGUI inspector can read and set it directly.
/// </summary>
public class UImanager : MonoBehaviour
{
    /// <summary>
    /// Top tree level. EnemyLevel only updates the hit bar while iEnemyLevel is at or below this
    /// value, and it only levels up from 22 or below, so 23 is the last tree the player can reach.
    /// </summary>
    public const int META_WOOD_COUNT = 23;
    /// <summary>
    /// Highest axe level. btn_ax_Upgrade refuses to go past it, and LoadSetting blacks out the
    /// store images Img(iWeaponLevel+1) through Img143, so the scene needs an ImgN object for every
    /// N up to this value.
    /// </summary>
    public const int META_AXE_COUNT = 143;

    public Transform ui_move_ios1;
    public Transform ui_move_ios2;
    public Transform ui_move_ios3;
    public Transform ui_move_ios4;
    public Transform ui_move_ios5;

    /// <summary>
    /// One-time reward flags for the two in-house store links; OnApplicationFocus sets them after
    /// paying out, and Savefuc and Loadfuc keep them as the strings "true" and "false".
    /// </summary>
    public bool inhouse_download_risetinfoil_flag = false;
    public bool inhouse_download_mergetops_flag = false;
    
    public void setMoveUI()
    {

    }


	/// <summary>
	/// True while one of the in-app notice panels is on screen; the Show and Close methods near the
	/// end of the class set and clear it, so other code can hold back input while a notice is open.
	/// </summary>
	public bool State_Show_Notice = false;
	/// <summary>
	/// Single live instance; Awake sets it on the first object and a later duplicate destroys
	/// itself.
	/// </summary>
	public static UImanager Instance;
	/// <summary>
	/// Current tree level, kept as a float but only ever stepped by whole numbers; it is cast to
	/// int for sprite names, achievements and setEnemy, and compared with values such as 5.0 and
	/// 16.0 when choosing hit points, position and background.
	/// </summary>
	public float iEnemyLevel = 1.0f;
	/// <summary>
	/// Number of hits the current tree needs; Decide_Enemy_Hp sets it from iEnemyLevel and
	/// EnemyLevel divides iHitCount by it to fill the progress bar.
	/// </summary>
	public float Enemy_Hp;
	/// <summary>
	/// Hits landed on the current tree. PointAdd adds OneHit per hit, EnemyLevel resets it to 0 on
	/// level-up, and it is saved as a float so a partly cut tree resumes where it stopped.
	/// </summary>
	public float iHitCount = 0.0f;
	/// <summary>
	/// Point balance. It is a long and is saved as a string under "Point", because PlayerPrefs has
	/// no 64-bit integer setter; PointAdd caps it at 9000000000000000000 so additions stay below
	/// long.MaxValue.
	/// </summary>
	public long iPoint = 0;
	/// <summary>
	/// String form of iPoint read from PlayerPrefs and parsed by Loadfuc.
	/// </summary>
	public string iPoint_value;
	/// <summary>
	/// Not read by the methods in this class; it is public, so the scene or other scripts may set
	/// it.
	/// </summary>
	public float PlusCount = 1.0f;
	public int iWeaponLevel = 1;
	/// <summary>
	/// Premium currency balance, 3 for a new player. It is stored under the key "iDiaPoint", so
	/// that key must stay the same for existing saves to load.
	/// </summary>
	public int iSamPoint = 3; 
	public UILabel UiPointLabelObj;
	public UILabel UiDiaPontLabelObj;
	public UILabel UiExpLabelObj;
	public UILabel BBongLabel;
	public UILabel AutoLabel;
	public UILabel HelperLabel;
	public UISlider UIExp;
	public UISlider bbong_fever_bar;
	public GameObject StorePanel;
	public UIPanel Ax_Panel;
	public GameObject SkillPanel;  
	public GameObject ItemPanel;   
	public GameObject AchievePanel; 
	public GameObject AdPanel;
	public GameObject BasePanel;
	public GameObject Check_Auto_Panel;
	public GameObject HomePanel;
	public GameObject InApp_Event_Notice_Panel;

	/// <summary>
	/// Selects between the two store layouts: 1 shows the starter and set packages with their
	/// hot-item handling, 2 shows the event package (munit index 11) in the hot-item label, the
	/// store list and the notice panel.
	/// </summary>
	int popup_state = 1;

	/// <summary>
	/// Which external link was opened last: -1 for none, 0 for the social page, 1 and 2 for the two
	/// in-house store links. OnApplicationFocus reads it to pick the reward and sets it back to -1
	/// after paying.
	/// </summary>
	int check_idx = -1;

	/// <summary>
	/// Unity runs this message as a coroutine because it returns IEnumerator. A reward is paid only
	/// when focus comes back (flag true) after one of the link buttons set pause_flag, so switching
	/// apps without pressing a link gives nothing.
	/// </summary>
	private IEnumerator OnApplicationFocus(bool flag)
	{
        if (flag == true && pause_flag == true)
        {
            // Cleared first so that a second focus change while the delayed effect below is
            // pending cannot enter this block again.
            pause_flag = false;
            // Each branch pays at most once per save: the matching flag is set after paying and is
            // persisted by Savefuc, so pressing the same link again later opens the page but
            // grants nothing.
            if (check_idx == 0 && face_book_flag == false)
            {
                Increse_iSam(50);
                // The currency is added before the wait; the 0.35 s delay only holds back the
                // reward effect until the game view is back on screen.
                yield return new WaitForSeconds(0.35f);  //딜레이
                EffectManager.Instance.CreateAdEffect_Ad(50);
                face_book_flag = true;
                check_idx = -1;
            }

            // Same pattern as the social-page branch, but the in-house store links grant 100
            // instead of 50.
            if (check_idx == 1 && inhouse_download_risetinfoil_flag == false)
            {
                Increse_iSam(100);
                yield return new WaitForSeconds(0.35f);  //딜레이
                EffectManager.Instance.CreateAdEffect_Ad(100);
                inhouse_download_risetinfoil_flag = true;
                check_idx = -1;
            }

             if (check_idx == 2 && inhouse_download_mergetops_flag == false)
            {
                Increse_iSam(100);
                yield return new WaitForSeconds(0.35f);  //딜레이
                EffectManager.Instance.CreateAdEffect_Ad(100);
                inhouse_download_mergetops_flag = true;
                check_idx = -1;
            }
        }
    }

    /// <summary>
    /// Link buttons set check_idx and pause_flag before calling Application.OpenURL; leaving the
    /// app then returning triggers the reward in OnApplicationFocus. The order matters, because
    /// OpenURL can move focus away before the method returns.
    /// </summary>
    public void btn_facebook()
    {
        FirebaseAnalytics.LogEvent("btn_facebook");

        check_idx = 0;
        pause_flag = true;
        Application.OpenURL("https://www.facebook.com/brivevik");
    }

    /// <summary>
    /// Pairs with check_idx 1 and inhouse_download_risetinfoil_flag in OnApplicationFocus.
    /// </summary>
    public void onClick_inhouse1() //폼아이디 : cerisetinfoil
    {
        FirebaseAnalytics.LogEvent("btn_shop_inhouse_risetinfoil");

        check_idx = 1;
        pause_flag = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.miroren.risetinfoil&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_shop");
    }

    /// <summary>
    /// Pairs with check_idx 2 and inhouse_download_mergetops_flag in OnApplicationFocus.
    /// </summary>
    public void onClick_inhouse2() //폼아이디 : cemergetops
    {
        FirebaseAnalytics.LogEvent("btn_shop_inhouse_mergetops");

        check_idx = 2;
        pause_flag = true;
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.mergetops&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_shop");
    }

    /// <summary>
    /// Tab buttons in the shop call this with the tab's root object; the event is logged only while
    /// that object is inactive, so tapping a tab that is already shown is not counted.
    /// </summary>
    public void OnChangeTab(GameObject target)
    {

        if (target.activeSelf == false)
        {
            FirebaseAnalytics.LogEvent("btn_shop_tap_" + target.name);

            Debug.Log("■탭■" + target.name);
        }
    }

	/// <summary>
	/// Hit-bar fill as a percentage, recalculated by WoodPoint from UIExp.value for the label.
	/// </summary>
	public float HitPercent;
	/// <summary>
	/// Points earned by the latest hit, after the level, muscle and critical bonuses in PointAdd.
	/// </summary>
	public int DumpAddPoint;
	/// <summary>
	/// Base multiplier in the hit formula: a hit is worth AddPoint times iWeaponLevel squared
	/// before bonuses, so level 10 starts from 3 * 100 = 300.
	/// </summary>
	int AddPoint = 3;
	/// <summary>
	/// Amount iHitCount grows by per hit.
	/// </summary>
	int OneHit = 1;
	/// <summary>
	/// Price of the next axe level. btn_ax_Upgrade raises it after each level, LoadState overwrites
	/// it for levels 90 to 103, 123 to 126 and 127, and it is saved as a string under "needPoint"
	/// because it is a long.
	/// </summary>
	public long needIpoint = 500;
	public GameObject Enemy;  
    public GameObject Enemy2; 
	/// <summary>
	/// Reused scratch references for objects found by name in LoadSetting and btn_ax_Upgrade; they
	/// only hold the last object found.
	/// </summary>
	GameObject btn_wear;
	GameObject Weapon_Panel;
	GameObject Weapon_Image;    
	/// <summary>
	/// Saved and loaded under "weapon_no" but not otherwise read by the methods in this class.
	/// </summary>
	int weapon_no;  
	/// <summary>
	/// Scratch value for PointAdd and Dungeon_Damage_Check holding the muscle bonus before it is
	/// truncated to int.
	/// </summary>
	float muscle_bonus;
	string find;

	/// <summary>
	/// Current prices of the four skill upgrades. Each button raises its own price after a purchase
	/// and sets it to 0 at the cap; muscle_cost is not saved and is rebuilt by LoadState.
	/// </summary>
	public int critical_cost = 500;
	public long muscle_cost = 500;
	public int asu_cost = 500;
	public int htu_cost = 500;
	/// <summary>
	/// Lifetime counts of boost and helper uses; they feed the achievement checks in
	/// Increse_BBong_count and Increse_Helper_count and are saved so tiers resume after a restart.
	/// </summary>
	public int BBong_count = 0;
	public int Helper_count = 0;
    /// <summary>
    /// Lifetime count of watched rewarded ads, raised by Increse_ShowAd_count for the ad
    /// achievements.
    /// </summary>
    public int ShowAd_count = 0;
	/// <summary>
	/// Critical upgrade level, 0 to 25; each level adds 2 to Criticalpercent.
	/// </summary>
	public int critical_level = 0;

	/// <summary>
	/// String form of needIpoint read from PlayerPrefs.
	/// </summary>
	public string needIpoint_value;
	public UISprite BBong_Filter;
	public UISprite Auto_Filter;
	public UISprite Helper_Filter;

    public UISprite Upgrade_Saw_Filter;
    public UISprite Upgrade_Bill_Filter;

    public UILabel critical_up_label;
	public UILabel muscle_up_label;
	public UILabel attack_speed_up_label;
	public UILabel helper_time_up_label;
	public UILabel next_label_1;
	public UILabel next_label_2;

	/// <summary>
	/// Skill upgrade buttons; applyGradient plus a disabled UIButton is how this class shows a
	/// maxed or unavailable button.
	/// </summary>
	public UISprite btn_asu, btn_criticalup, btn_MuscleUp, btn_htu;

	/// <summary>
	/// True while the auto-hit consumable runs; use_Auto sets it, Player reads bruningTimeEnd for
	/// its length, and the code that ends it lives outside this class.
	/// </summary>
	public bool burningMode = false;
	/// <summary>
	/// True while a helper is active; use_Helper sets it and btn_helper uses it to switch between
	/// opening the list and toggling auto-reuse.
	/// </summary>
	public bool bBirdHelper = false;
	/// <summary>
	/// True while any dialog opened from this class is up. Most open-buttons check it after calling
	/// btn_Exit, so only one dialog shows at a time.
	/// </summary>
	public bool newDialog = false;

	/// <summary>
	/// Boost timer: ax_up adds frame time to ax_up_start while bax_up is true and ends the boost
	/// once it passes ax_up_end, which use_BBong sets to 60, 300 or 900 seconds.
	/// </summary>
	public float ax_up_start;
	public float ax_up_end = 60f;
	public bool bax_up = false;
	/// <summary>
	/// Critical flag that PointAdd reads to double a hit; Critical sets it on a successful roll and
	/// PointAdd sets it while the boost runs.
	/// </summary>
	public bool bCretical = false;

    /// <summary>
    /// Critical chance in percent; Critical compares a roll of 0 to 99 against it, so 10 means
    /// about one hit in ten.
    /// </summary>
    public int Criticalpercent = 0;
	/// <summary>
	/// Upgrade levels for muscle (cap 600), attack speed (cap 20) and helper time (cap 540); all
	/// three are saved, and the caps are checked in LoadState and the buttons.
	/// </summary>
	public int muscleLevel = 0;
	public int asulevel = 0;
	public int htulevel = 0;
	
	/// <summary>
	/// Attack-speed state: each level adds 0.1 to delayTimeUp, shown in the label, and takes 0.1
	/// from HitdelayTime, which Player reads through Update_delayTime. Twenty levels take the
	/// default 2.15 down to about 0.15.
	/// </summary>
	public float delayTimeUp = 0.1f;
	public float HitdelayTime = 2.15f;

	/// <summary>
	/// HelperUp is the bonus duration in seconds from helper-time levels, 0.5 per level up to 270
	/// at level 540; HelperType records which helper button was used last.
	/// </summary>
	public float HelperTimeEnd = 30f;
	public float HelperUp = 0;
	public int HelperType = 1;

	/// <summary>
	/// Consumable stocks: boosts, auto-hit charges and helper calls. Each is bought with iSamPoint
	/// and spent by the matching use_ method; Loadfuc clamps a negative iHelper to 0.
	/// </summary>
	public int iBBong;
	public int iAuto;
	public int iHelper;

	public UISprite BBong;
	public GameObject BBong60;
	public GameObject BBong180;
	public GameObject BBong300;
	public bool Auto_use_BBong = false; // On,Off 3그룹
	/// <summary>
	/// Which boost was used last (1, 2 or 3); ax_up buys the same one again when the boost ends and
	/// auto-reuse is on.
	/// </summary>
	public int BBong_Type = 0;
	public UISprite Auto_use_BBong_OnOff;
	public UILabel Auto_use_BBong_Label_2;
	/// <summary>
	/// True while the boost choice list is open; btn_Exit also closes it.
	/// </summary>
	public bool active_bbong_list = false;

	public UISprite Auto;
	public GameObject Auto10;
	public GameObject Auto60;
	public GameObject Auto300;
	public bool Auto_use_Auto = false; // On,Off 3그룹
	/// <summary>
	/// Which auto-hit option was used last (1, 2 or 3).
	/// </summary>
	public int Auto_Type = 0;
	public UISprite Auto_use_Auto_OnOff;
	public UILabel Auto_use_Auto_Label_2;
	/// <summary>
	/// True while the auto-hit choice list is open.
	/// </summary>
	public bool active_auto_list = false;

	public UISprite Helper;
    public GameObject Helper1;
    public GameObject Helper2;
    public GameObject Helper3;
	/// <summary>
	/// True while the helper choice list is open.
	/// </summary>
	public bool Helper_list = false;
	public bool Auto_use_Helper = false; // On,Off 3그룹
	public UISprite Auto_use_Helper_OnOff;
	public UILabel Auto_use_Helper_Label_2;

	public GameObject enemy_reward_panel;

    public float adtime = 0;
    public float end_adtime = 10;
	public bool flag_ad = false;

    public UILabel enemy_Info_label;
	public UILabel enemy_just_label;
	public UILabel enemy_showad_label;
	public bool enemy_level_up = false;
	/// <summary>
	/// Currency paid for the last tree reached; Enemy_Level_Up recalculates it and Just_reward pays
	/// it.
	/// </summary>
	public int enemy_reward_value = 20;

	public GameObject ax_reward_panel;
	public UILabel ax_Info_label;
	/// <summary>
	/// Set by Ax_Level_Up so Just_reward knows the pending reward is the axe one; the tree reward
	/// is checked first when both are set.
	/// </summary>
	public bool ax_level_up = false;

    /// <summary>
    /// Set once the store images above the current axe level are blacked out, so LoadSetting does
    /// that loop once per scene load; btn_ax_Upgrade lights each new level's image itself.
    /// </summary>
    private bool ax_block = false;

	public GameObject BGSprite;

    /// <summary>
    /// Escape releases counted within the 0.3 s window that Update opens; it reaching 2 quits the
    /// app.
    /// </summary>
    private uint exitCountValue = 0;
	
	/// <summary>
	/// Seconds since the last autosave; Update saves and resets it once it passes end_Savetime (3 s
	/// by default).
	/// </summary>
	public float Savetime = 0f;
	public float end_Savetime = 3f;

	public bool face_book_flag = false;			//페이스북 다녀왔는지 판별
	public string face_book_flag_value;			//페이스북 다녀왔는지
	public UISprite btn_fb;						//페이스북 버튼

	/// <summary>
	/// Set by the link buttons so OnApplicationFocus can tell a return from a link apart from any
	/// other focus change.
	/// </summary>
	public bool pause_flag = false;

	/// <summary>
	/// Next threshold for each achievement family. An upgrade reports an achievement only when its
	/// level equals this value, and the value then moves to the next tier, for example 10, 20, 30
	/// for the axe level.
	/// </summary>
	private int GPGS_iWeaponLevel = 0;
	/// <summary>
	/// Progress figures used only for achievement_4 in Increse_iSam; the other progress fields are
	/// only saved and loaded here.
	/// </summary>
	private float GPGS_iWeaponLevel_progress = 0;

	private int GPGS_criticalLevel = 0;
	private float GPGS_Critical_progress = 0;

	private int GPGS_muscleLevel = 0;
	private float GPGS_muscleLevel_progress = 0;

	private int GPGS_iSam = 0;
	private float GPGS_iSam_progress = 0;

	private int GPGS_BBong = 0;
	private float GPGS_BBong_progress = 0;

	private int GPGS_Helper = 0;
	private float GPGS_Helper_progress = 0;

	private int GPGS_HTU_level = 0;

	private int GPGS_iEnemy_level = 0;

	private int GPGS_ShowAd = 0;

    /// <summary>
    /// Saw upgrade: iSaw_level indexes Upgrade_Saw_Array (0 to 9) and iSaw_Stack counts purchases
    /// toward the next level.
    /// </summary>
    public int iSaw_level = 0;
    public int iSaw_Stack = 0;

    /// <summary>
    /// One row per saw level. Column 0 is the hit value shown in the panel, column 1 is the stack
    /// needed to reach the next level and column 2 is the cooldown in seconds. For example level 0
    /// needs 10 purchases and cools down for 60 s; row 9 is the cap, where stacking stops and the
    /// 999 is not reached.
    /// </summary>
    public int[,] Upgrade_Saw_Array = new int[10, 3]
        {
            { 1, 10, 60 },
            { 2, 15, 120 },
            { 3, 20, 180 },
            { 4, 25, 240 },
            { 5, 30, 300 },
            { 6, 35, 360 },
            { 7, 40, 420 },
            { 8, 45, 480 },
            { 9, 50, 540 },
            { 10, 999, 600 }
        };
    /// <summary>
    /// True while the saw cooldown runs; Update then calls Upgrade_Saw_CoolTime, and
    /// Set_Upgrade_Saw will not open its panel.
    /// </summary>
    public bool bactive_Upgrade_Saw = false;
    public float fUpgrade_Saw_start_time = 0;

    /// <summary>
    /// Bill upgrade, with the same level and stack scheme as the saw, indexing Helper_Ad_array.
    /// </summary>
    public int iHelper_ad_bill_level = 0;
    public int iHelper_ad_bill_Stack = 0;

    /// <summary>
    /// Same layout as Upgrade_Saw_Array: shown hit value, stack needed, cooldown seconds, with row
    /// 9 as the cap.
    /// </summary>
    public int[,] Helper_Ad_array = new int[10, 3]
    {
            { 1, 10, 60 },
            { 2, 15, 120 },
            { 3, 20, 180 },
            { 4, 25, 240 },
            { 5, 30, 300 },
            { 6, 35, 360 },
            { 7, 40, 420 },
            { 8, 45, 480 },
            { 9, 50, 540 },
            { 10, 999, 600 }
    };
    /// <summary>
    /// True while the bill cooldown runs; Update calls Helper_billup_Timmer each frame.
    /// </summary>
    public bool bHelper_ad_bill = false;
    public float fHelper_ad_bill_start_time = 0;

    public GameObject UIhelper_Panel;
    /// <summary>
    /// True while the bill upgrade panel is open; btn_Exit clears it.
    /// </summary>
    private bool bOnPanel;

    public UILabel pre_bill_lv;
    public UILabel bar_bill_info;
    public UILabel info_bill_1;
    public UILabel info_bill_2;
    public UISlider bill_bar;
    public UILabel bill_label_1;
    public UILabel bill_label_2;

    public GameObject btn_Upgrade_Saw;
    public GameObject Upgrade_Saw_Panel;
    /// <summary>
    /// True while the saw upgrade panel is open; btn_Exit clears it.
    /// </summary>
    private bool active_Saw_Panel;
    public UILabel pre_Saw_lv;
    public UILabel bar_Saw_info;
    public UILabel info_Saw_1;
    public UILabel info_Saw_2;
    public UISlider Upgrade_Saw_bar;
    public UILabel saw_label_1;
    public UILabel saw_label_2;

    /// <summary>
    /// Scratch values for GPGS_Load: the current level divided by 10 (integer division), from which
    /// the next tier is computed.
    /// </summary>
    private int GPGS_Enemy_level = 0;
	private int GPGS_Weapon_level = 0;
	private int GPGS_Muscle_level = 0;
	private int GPGS_Helper_level = 0;
	private int GPGS_BBong_level = 0;
	private int GPGS_ShowAd_level = 0;

    /// <summary>
    /// Scroll position of the axe list from 0 to 1, moved in steps of 0.05 by btn_left and
    /// btn_right, so 20 presses cross the whole list.
    /// </summary>
    private float ax_scroll_value;
    /// <summary>
    /// Kept in PlayerPrefs by Savefuc and Loadfuc; not changed by the methods in this class.
    /// </summary>
    public int total_purchase = 0;

	//쿠폰
	public GameObject CouponPanel;
	public UIInput coupon_input;
	/// <summary>
	/// Seven coupon codes matched exactly against the input text; a code's array index is also its
	/// position in coupon_switch.
	/// </summary>
	string[] coupon = {"스타터 패키지", "썩쏘 도끼" , "몸짱 나무꾼" , "청동 지팡이", "프리킥 스매쉬" , "선녀와 나무꾼" , "피카츄 돈가스"}; 
	/// <summary>
	/// One character per coupon, in the same order as the coupon array: '0' means unused and '1'
	/// means redeemed. It must stay seven characters long, because Coupon_reward and coupon_check
	/// index into it.
	/// </summary>
	public string coupon_switch = "0000000";
	public UILabel coupon_list;
	public GameObject coupon_info_panel;

	//인앱 안내 패널
    public GameObject InApp_upgrade_panel;
    public UISprite saw_upgrade_panel;
    public UISprite saw_upgrade_Image;
    public GameObject saw_upgrade_button;
    public UISprite bill_upgrade_panel;
    public UISprite bill_upgrade_Image;
    public GameObject bill_upgrade_button;
    public UISprite hot_label_Image;
	public UISprite full_package_panel;
	public UISprite full_package_Image;
	public GameObject full_package_button;
	public UILabel hot_item_label;

    public UISprite full_package_panel_inStore;
    public UISprite full_package_Image_inStore;
    public GameObject full_package_Button_inStore;
    public UISprite starter_package_panel;
	public UISprite starter_package_Image;
	public GameObject starter_package_Button;
	public GameObject already_buy_set_package;
	public GameObject already_buy_set_package_inStore;
	public GameObject already_buy_starter_package;

	/// <summary>
	/// Read from PlayerPrefs in Loadfuc; Savefuc writes the running app version under the same key.
	/// </summary>
	private string VersionCode;

	int bShowOrHide_InApp_Notice = 0;  //0=보기   1=하루동안 안보기
	public GameObject InApp_Notice_Panel;
    public GameObject InApp_Notice_Panel_2;

    public int buy_once_IAP_full_package = 0;  //셋트『1회만 구매
	public int buy_once_IAP_starter_package = 0;  //스타터 『1회만 구매 
	
	/// <summary>
	/// Which package the hot-item slot offers: 0 for the starter package (index 5) and 1 for the
	/// set package (index 8). ChangeHotItem switches it to 1, and hotItem_Button buys according to
	/// it.
	/// </summary>
	int hot_Item_flag = 0;

    /// <summary>
    /// Hit value without the critical doubling, for the dungeon; PointAdd and Dungeon_Damage_Check
    /// both write it.
    /// </summary>
    public int Dungeon_Damage = 0;
    /// <summary>
    /// Full-screen blocker that Close_Collider hides 1.2 s after Awake, with bTouch turning true at
    /// the same moment.
    /// </summary>
    public GameObject Collider_Panel;
    public bool bTouch = false;
    /// <summary>
    /// 0 until the event axe is bought; btn_Store uses it to label that axe's button as a buy or an
    /// equip action.
    /// </summary>
    public int summer_event_buy = 0;
    public UILabel Ice_ax_info;

    public UILabel btn_wear_ICE;
	public UILabel item0_label;
	public UILabel item1_label;
	public UILabel item2_label;
	public UILabel item3_label;
	public UILabel item4_label;
	public UILabel item5_label;
	public UILabel item6_label;
    public UILabel item7_label;
    public UILabel item8_label;
    public UILabel item9_label;
    public UILabel item10_label;

    public bool Buy_Starter_InNotice = false;	  //스타터 팩 (인앱 노티스 패널)
	public bool Buy_Set_Pack_InNotice = false;	  //셋트 팩 (인앱 노티스 패널_2)
    public bool Buy_Event_Item_InNotice = false;  //이벤트 스타터팩 (인앱 노티스 패널_이벤트)

    /// <summary>
    /// Weapon the player shows, copied from Player.Show_Weapon by Update_Show_Weapon. Close_Get_Ax
    /// sets -2, and while it is -2 Savefuc also calls Player.OnOff_ICE_Effect.
    /// </summary>
    public int Show_Weapon = 1;

	/// <summary>
	/// Runs before any Start in the scene, so data loaded here is ready when other managers read it
	/// in their own Start.
	/// </summary>
	void Awake()
	{
	
		if (UImanager.Instance == null)
		{
			Instance = this;
		} 
		else if (UImanager.Instance != null)
		{
			// A second copy destroys its GameObject, leaving the first one as Instance.
			Destroy(this.gameObject);
		}
	

		StartCoroutine(Close_Collider());
		// Loadfuc writes into AchieveManager.Instance, so that manager must already be set when
		// this Awake runs.
		Loadfuc();

        // Keeps the screen on during idle play.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        setMoveUI();
    }

    /// <summary>
    /// Lifts the input blocker after the lobby-to-game transition so touches during the transition
    /// are absorbed.
    /// </summary>
    IEnumerator Close_Collider()
    {
        yield return new WaitForSeconds(1.2f);   // UIpanel_Type이 4->1로 변경되면서 자연스러운 로비진입을 위해 딜레이 1.2초
        Collider_Panel.SetActive(false);
        bTouch = true;
    }

    /// <summary>
    /// Saving here covers scene changes such as btn_Home, where the object is disabled without the
    /// app quitting.
    /// </summary>
    void OnDisable()
	{
		Savefuc();
	}
	
	void OnApplicationQuit()
	{
		Savefuc();
		
	}
	/// <summary>
	/// Writes the whole game state to PlayerPrefs. Update calls it every few seconds, and it also
	/// runs on disable, on quit and before the double-Escape exit. Key names must match Loadfuc
	/// exactly, and some differ from the field names.
	/// </summary>
	public void Savefuc()
	{
        PlayerPrefs.SetString("VersionCode", Application.version);

        // Long values are stored as decimal strings, because PlayerPrefs.SetInt only holds 32-bit
        // values.
        PlayerPrefs.SetString("Point", iPoint.ToString());
		PlayerPrefs.SetInt("iWeaponLevel", iWeaponLevel);
		PlayerPrefs.SetInt("iDiaPoint", iSamPoint);
		PlayerPrefs.SetInt("weapon_no", weapon_no);
		PlayerPrefs.SetInt("iBBong", iBBong);
		PlayerPrefs.SetInt("iAuto", iAuto);
		PlayerPrefs.SetInt("iHelper", iHelper);
		PlayerPrefs.SetInt("critical_level", critical_level);
		PlayerPrefs.SetInt("muscleLevel", muscleLevel);
		PlayerPrefs.SetInt("BBong_count", BBong_count);
		PlayerPrefs.SetInt("Helper_count", Helper_count);
		
		// Achievement goals live on AchieveManager but are persisted here; AchieveManager.Instance
		// must be alive whenever a save runs.
		PlayerPrefs.SetInt("goal_Weapon_level", AchieveManager.Instance.goal_Weapon_level);
		PlayerPrefs.SetInt("goal_Muscle_level", AchieveManager.Instance.goal_Muscle_level);
		PlayerPrefs.SetInt("goal_Helper_count", AchieveManager.Instance.goal_Helper_count);
		PlayerPrefs.SetInt("goal_Dia", AchieveManager.Instance.goal_Dia);
		
		PlayerPrefs.SetInt("goal_Critical_level", AchieveManager.Instance.goal_Critical_level);
		PlayerPrefs.SetInt("goal_BBong_count", AchieveManager.Instance.goal_BBong_count);
	
		PlayerPrefs.SetInt("com_achieve", AchieveManager.Instance.com_achieve);
		PlayerPrefs.SetInt("asulevel", asulevel);
		PlayerPrefs.SetInt("htulevel", htulevel);
		PlayerPrefs.SetInt("Criticalpercent", Criticalpercent);
		PlayerPrefs.SetString("needPoint", needIpoint.ToString());
		PlayerPrefs.SetInt("critical_cost", critical_cost);
		PlayerPrefs.SetInt("asu_cost", asu_cost);
		PlayerPrefs.SetInt("htu_cost", htu_cost);
		PlayerPrefs.SetFloat("iEnemyLevel", iEnemyLevel);
		PlayerPrefs.SetFloat("iHitCount", iHitCount);
		PlayerPrefs.SetFloat("delayTimeUp", delayTimeUp);
		PlayerPrefs.SetFloat("HelperUp", HelperUp);
		PlayerPrefs.SetFloat("HitdelayTime", HitdelayTime);
		// bool.ToString gives "True" or "False", which Loadfuc turns back with Convert.ToBoolean.
		PlayerPrefs.SetString("face_book_flag", face_book_flag.ToString());
		PlayerPrefs.SetInt("Show_Weapon",Show_Weapon);
        // While the shown weapon is -2, each save also calls Player.OnOff_ICE_Effect.
        if (Show_Weapon == -2)
        {
            Player.Instance.OnOff_ICE_Effect();
        }
		
		PlayerPrefs.SetInt("GPGS_iWeaponLevel", GPGS_iWeaponLevel);
		PlayerPrefs.SetInt("GPGS_criticalLevel", GPGS_criticalLevel);
		PlayerPrefs.SetInt("GPGS_muscleLevel", GPGS_muscleLevel);
		PlayerPrefs.SetInt("GPGS_iSam", GPGS_iSam);
		PlayerPrefs.SetInt("GPGS_BBong", GPGS_BBong);
		PlayerPrefs.SetInt("GPGS_Helper", GPGS_Helper);

		PlayerPrefs.SetFloat("GPGS_iWeaponLevel_progress", GPGS_iWeaponLevel_progress);
		PlayerPrefs.SetFloat("GPGS_Critical_progress", GPGS_Critical_progress);
		PlayerPrefs.SetFloat("GPGS_muscleLevel_progress", GPGS_muscleLevel_progress);
		PlayerPrefs.SetFloat("GPGS_iSam_progress", GPGS_iSam_progress);
		PlayerPrefs.SetFloat("GPGS_BBong_progress", GPGS_BBong_progress);
		PlayerPrefs.SetFloat("GPGS_Helper_progress", GPGS_Helper_progress);
        PlayerPrefs.SetInt("iHelper_ad_bill_level", iHelper_ad_bill_level);
        PlayerPrefs.SetInt("iHelper_ad_bill_Stack", iHelper_ad_bill_Stack);

        PlayerPrefs.SetInt("goal_Enemy_level", AchieveManager.Instance.goal_Enemy_level);
		PlayerPrefs.SetInt("goal_HTU_level", AchieveManager.Instance.goal_HTU_level);
		
		PlayerPrefs.SetInt("ShowAd_count", ShowAd_count);
		PlayerPrefs.SetInt("goal_ShowAd_count", AchieveManager.Instance.goal_ShowAd_count);

        PlayerPrefs.SetInt("iSaw_level", iSaw_level);
        PlayerPrefs.SetInt("iSaw_Stack", iSaw_Stack);
        PlayerPrefs.SetString("coupon_switch",coupon_switch);
        PlayerPrefs.SetInt("buy_once_IAP_full_package",buy_once_IAP_full_package);
        PlayerPrefs.SetInt("total_purchase", total_purchase);
        PlayerPrefs.SetInt("buy_once_IAP_starter_package", buy_once_IAP_starter_package);
        // The in-memory flag bShowOrHide_InApp_Notice is stored under this differently named key.
        PlayerPrefs.SetInt("Today_Hide_InApp_Notice", bShowOrHide_InApp_Notice);
        PlayerPrefs.SetInt("Ticket_Count", Ticket_Count);
        PlayerPrefs.SetInt("Buy_Ticket_Count", Buy_Ticket_Count);
        PlayerPrefs.SetInt("summer_event_buy",summer_event_buy);

        PlayerPrefs.SetString("inhouse_download_risetinfoil_flag", inhouse_download_risetinfoil_flag == true ? "true" : "false");
        PlayerPrefs.SetString("inhouse_download_mergetops_flag", inhouse_download_mergetops_flag == true ? "true" : "false");
    }
	
	/// <summary>
	/// Reads every saved value with a default for a fresh install, clamps a few ranges, folds
	/// legacy integer keys into their string replacements and ends with PlayerPrefs.Save.
	/// </summary>
	void Loadfuc()
	{
        VersionCode = PlayerPrefs.GetString("VersionCode", Application.version);

        // Legacy migration: an older int key "iPoint" is added to the string-based balance and
        // then deleted, so it is counted once. For example int 1200 plus string "300" gives 1500,
        // and the next load finds no int key and adds 0.
        int iPoint_Jump = PlayerPrefs.GetInt("iPoint", 0);  //구버전에서 iPoint를 많이 올렸을때 숫자 데이터를 꺼내기 위한 코드
        PlayerPrefs.DeleteKey("iPoint");
        iPoint_value = PlayerPrefs.GetString("Point", "0");
        // long.Parse throws if the stored string is not a number, which would stop the rest of the
        // load.
        iPoint = long.Parse(iPoint_value) + iPoint_Jump;

        iWeaponLevel = PlayerPrefs.GetInt("iWeaponLevel", 1);
        iSamPoint = PlayerPrefs.GetInt("iDiaPoint", 3);
        // A negative currency balance loads as 0.
        if (iSamPoint <= -1) { iSamPoint = 0; }
        weapon_no = PlayerPrefs.GetInt("weapon_no", 0);
        iBBong = PlayerPrefs.GetInt("iBBong", 0);
        iAuto = PlayerPrefs.GetInt("iAuto", 0);
        iHelper = PlayerPrefs.GetInt("iHelper", 0);
        if (iHelper <= -1) { iHelper = 0; }
        critical_level = PlayerPrefs.GetInt("critical_level", 0);
        muscleLevel = PlayerPrefs.GetInt("muscleLevel", 0);
        BBong_count = PlayerPrefs.GetInt("BBong_count", 0);
        Helper_count = PlayerPrefs.GetInt("Helper_count", 0);

        AchieveManager.Instance.goal_Weapon_level = PlayerPrefs.GetInt("goal_Weapon_level", 10);
        AchieveManager.Instance.goal_Muscle_level = PlayerPrefs.GetInt("goal_Muscle_level", 10);
        AchieveManager.Instance.goal_Helper_count = PlayerPrefs.GetInt("goal_Helper_count", 50);
        // The helper-use goal is never below 50: any saved value of 50 or less becomes 50. The
        // boost goal below follows the same rule.
        if (AchieveManager.Instance.goal_Helper_count <= 50) {
            AchieveManager.Instance.goal_Helper_count = 50;
        }
        AchieveManager.Instance.goal_Dia = PlayerPrefs.GetInt("goal_Dia", 10);

        AchieveManager.Instance.goal_Critical_level = PlayerPrefs.GetInt("goal_Critical_level", 5);
        AchieveManager.Instance.goal_BBong_count = PlayerPrefs.GetInt("goal_BBong_count", 50);
        if (AchieveManager.Instance.goal_BBong_count <= 50) {
            AchieveManager.Instance.goal_BBong_count = 50;
        }

        AchieveManager.Instance.com_achieve = PlayerPrefs.GetInt("com_achieve", 0);
        asulevel = PlayerPrefs.GetInt("asulevel", 0);
        htulevel = PlayerPrefs.GetInt("htulevel", 0);
        Criticalpercent = PlayerPrefs.GetInt("Criticalpercent", 0);

        // Same one-time migration as for iPoint: the old int key is added to the string-based
        // price and removed.
        int needIpoint_jump = PlayerPrefs.GetInt("needIpoint", 0);
        PlayerPrefs.DeleteKey("needIpoint");
        needIpoint_value = PlayerPrefs.GetString("needPoint", "500");
        needIpoint = long.Parse(needIpoint_value) + needIpoint_jump;

        critical_cost = PlayerPrefs.GetInt("critical_cost", 500);
        // A maxed skill shows a price of 0; the same rule is applied for attack speed at 20 and
        // helper time at 540.
        if (critical_level >= 25)
        {
            critical_cost = 0;
        }
        asu_cost = PlayerPrefs.GetInt("asu_cost", 500);
        if (asulevel >= 20)
        {
            asu_cost = 0;
        }
        htu_cost = PlayerPrefs.GetInt("htu_cost", 500);
        iEnemyLevel = PlayerPrefs.GetFloat("iEnemyLevel", 1);
        iHitCount = PlayerPrefs.GetFloat("iHitCount", 0);
        delayTimeUp = PlayerPrefs.GetFloat("delayTimeUp", 0);
        HelperUp = PlayerPrefs.GetFloat("HelperUp", 0);
        HitdelayTime = PlayerPrefs.GetFloat("HitdelayTime", HitdelayTime);
        // Helper time is clamped to its cap of 540 levels, with the matching 270 s bonus and a
        // price of 0.
        if (htulevel >= 540)
        {
            htulevel = 540;
            HelperUp = 270;
            htu_cost = 0;
        }

        face_book_flag_value = PlayerPrefs.GetString("face_book_flag", "false");
        // Convert.ToBoolean accepts "True" and "true" but throws on any other text.
        face_book_flag = System.Convert.ToBoolean(face_book_flag_value);

        Show_Weapon = PlayerPrefs.GetInt("Show_Weapon", 1);

        // Defaults here are the first tier of each achievement family: axe 10, critical 5, muscle
        // 10, currency 10, boost and helper 3.
        GPGS_iWeaponLevel = PlayerPrefs.GetInt("GPGS_iWeaponLevel", 10);
        GPGS_criticalLevel = PlayerPrefs.GetInt("GPGS_criticalLevel", 5);
        GPGS_muscleLevel = PlayerPrefs.GetInt("GPGS_muscleLevel", 10);
        GPGS_iSam = PlayerPrefs.GetInt("GPGS_iSam", 10);
        GPGS_BBong = PlayerPrefs.GetInt("GPGS_BBong", 3);
        GPGS_Helper = PlayerPrefs.GetInt("GPGS_Helper", 3);

        GPGS_iWeaponLevel_progress = PlayerPrefs.GetFloat("GPGS_iWeaponLevel_progress", 10);
        GPGS_Critical_progress = PlayerPrefs.GetFloat("GPGS_Critical_progress", 20);
        GPGS_muscleLevel_progress = PlayerPrefs.GetFloat("GPGS_muscleLevel_progress", 10);
        GPGS_iSam_progress = PlayerPrefs.GetFloat("GPGS_iSam_progress", 20);
        GPGS_BBong_progress = PlayerPrefs.GetFloat("GPGS_BBong_progress", 10);
        GPGS_Helper_progress = PlayerPrefs.GetFloat("GPGS_Helper_progress", 10);
        iHelper_ad_bill_level = PlayerPrefs.GetInt("iHelper_ad_bill_level", 0);
        iHelper_ad_bill_Stack = PlayerPrefs.GetInt("iHelper_ad_bill_Stack", 0);

        AchieveManager.Instance.goal_Enemy_level = PlayerPrefs.GetInt("goal_Enemy_level", 2);
        AchieveManager.Instance.goal_HTU_level = PlayerPrefs.GetInt("goal_HTU_level", 10);

        ShowAd_count = PlayerPrefs.GetInt("ShowAd_count", 0);
        AchieveManager.Instance.goal_ShowAd_count = PlayerPrefs.GetInt("goal_ShowAd_count", 50);

        iSaw_level = PlayerPrefs.GetInt("iSaw_level", 0);
        iSaw_Stack = PlayerPrefs.GetInt("iSaw_Stack", 0);
        coupon_switch = PlayerPrefs.GetString("coupon_switch","0000000");
        buy_once_IAP_full_package = PlayerPrefs.GetInt("buy_once_IAP_full_package", 0);
        total_purchase = PlayerPrefs.GetInt("total_purchase", 0);
        buy_once_IAP_starter_package = PlayerPrefs.GetInt("buy_once_IAP_starter_package", 0);
        bShowOrHide_InApp_Notice = PlayerPrefs.GetInt("Today_Hide_InApp_Notice", 0);
        Ticket_Count = PlayerPrefs.GetInt("Ticket_Count",0);
        Buy_Ticket_Count = PlayerPrefs.GetInt("Buy_Ticket_Count",0);
        // buy_ticket_bonus is static, so a value set before this load survives into this object;
        // it is added to the bought tickets once and cleared.
        if (buy_ticket_bonus > 0)
        {
            Buy_Ticket_Count += buy_ticket_bonus;
            buy_ticket_bonus = 0;
        }
        summer_event_buy = PlayerPrefs.GetInt("summer_event_buy", 0);

        inhouse_download_risetinfoil_flag = (System.Convert.ToBoolean(PlayerPrefs.GetString("inhouse_download_risetinfoil_flag", "false")));
        inhouse_download_mergetops_flag = (System.Convert.ToBoolean(PlayerPrefs.GetString("inhouse_download_mergetops_flag", "false")));

        // Writes out the key deletions and the migrated values at once.
        PlayerPrefs.Save();
	}
		
	/// <summary>
	/// Prepares the axe store; it must run while the store panel is active, because GameObject.Find
	/// only returns active objects and the loops expect btn_wearN, ImgN and ItemN to exist for
	/// every index used.
	/// </summary>
	void LoadSetting()
	{
		// Shows the wear button and its label for every owned axe level, 1 through iWeaponLevel.
		for (int i = 1; i <= iWeaponLevel; i++) { 
			btn_wear = GameObject.Find("btn_wear" + i.ToString());
			btn_wear.GetComponent<UISprite>().enabled = true;
			btn_wear.GetComponentInChildren<UILabel>().enabled = true;
		}
		// Unowned axes are drawn solid black. ax_block stops this from repeating; btn_ax_Upgrade
		// later lights the single new image after each upgrade.
		if(StorePanel.activeSelf == true && ax_block == false) {
			for (int i = iWeaponLevel + 1; i <= META_AXE_COUNT; i++) { 
				find = "Img"; find += i;
				GameObject Weapon_img = GameObject.Find(find); 
				Weapon_img.GetComponent<UISprite>().color = new Color(0f, 0f, 0f, 1f);
			} ax_block = true;
		}
		// Starts at 2, so item 1 keeps its normal look while every other owned item gets the
		// gradient style.
		for (int i = 2; i <= iWeaponLevel; i++) { 
			Weapon_Panel = GameObject.Find("Item" + i.ToString());
			Weapon_Panel.GetComponent<UISprite>().applyGradient = true;
			
			Weapon_Image = GameObject.Find("Img" + i.ToString());
			Weapon_Image.GetComponent<UISprite>().applyGradient = true;
		}
		
	}
	
	/// <summary>
	/// Rebuilds what Loadfuc does not restore: muscle_cost, the disabled state of maxed skill
	/// buttons, the store's purchased-package look, the tree sprite and the axe price at certain
	/// high levels.
	/// </summary>
	void LoadState()
	{
		// Rebuilds muscle_cost by replaying the btn_MusCleUp increment for each level reached,
		// because muscle_cost is not saved. This assumes the field still holds its initial 500
		// when LoadState runs. Example: at level 2 the cost is 500 + (500 + 8*1*100) + (500 +
		// 9*2*100) = 4100.
		for (int i = 1; i <= muscleLevel; i++)
		{
			muscle_cost = muscle_cost + 500 + ((7 + i) * i * 100);
		}

        // At the muscle cap the price is 0 and the button below is disabled.
        if (muscleLevel >= 600)
        {
            muscle_cost = 0;
        }

		// Each capped skill keeps its button greyed and its UIButton disabled: critical at 25,
		// muscle at 600, attack speed at 20, helper time at 540.
		if (critical_level >= 25)
		{
			btn_criticalup.applyGradient = true;
			btn_criticalup.GetComponent<UIButton>().enabled = false;
		}

		if (muscleLevel >= 600)
		{
			btn_MuscleUp.applyGradient = true;
			btn_MuscleUp.GetComponent<UIButton>().enabled = false;
		}

		if (asulevel >= 20)
		{
			btn_asu.applyGradient = true;
			btn_asu.GetComponent<UIButton>().enabled = false;
		}

		if (htulevel >= 540)
		{
			htulevel = 540;
			HelperUp = 270;
			htu_cost = 0;
			btn_htu.applyGradient = true;
			btn_htu.GetComponent<UIButton>().enabled = false;
		}

        // A saw at level 9 is at the cap, so its purchase entry in the store is greyed the same
        // way as after buying it.
        if (iSaw_level == 9)
        {
            buy_InApp_Saw_Upgrade();
        }

        if (iHelper_ad_bill_level == 9)
        {
            buy_InApp_bill_Upgrade();
        }

        // One-time packages already bought are greyed at load through the same methods the
        // purchase flow uses.
        if (buy_once_IAP_full_package == 1)
		{
			buy_once_full_package();
		}

		if (buy_once_IAP_starter_package == 1)
		{
			buy_once_starter_package();
		}

		// In the standard layout the hot-item slot is greyed when the package it currently offers
		// (starter for flag 0, set for flag 1) has been bought.
		if (popup_state == 1)
		{
			if (hot_Item_flag == 0 && buy_once_IAP_starter_package == 1)
			{
				Gradient_InApp_hotItem(true);
			}

			if (hot_Item_flag == 1 && buy_once_IAP_full_package == 1)
			{
				Gradient_InApp_hotItem(true);
			}
		}

        // Puts the current tree's sprite on screen, including the switch to Enemy2 from level 20.
        setEnemy((int)iEnemyLevel);

        // For axe levels 90 to 103 the price is rebuilt from a fixed base plus one step per level
        // from 90 upward, using the same formula as btn_ax_Upgrade's branch below 123. At level 90
        // that is base + 500 + 90^3 * 7000 = base + 5,103,000,500.
        if (iWeaponLevel > 89 && iWeaponLevel < 104)
        {
            needIpoint = 14822622930;
            for(int i = 90; i < iWeaponLevel + 1; i++) {
            needIpoint += 500L + (long)i * i * i * 7000L;
            }
        }

        // For levels 123 to 126 the loop starts at 124, so level 123 gets just the base. Level 124
        // adds 500 + 124^3 * 200000 = 381,324,800,500.
        if (iWeaponLevel > 122 && iWeaponLevel <127)
        {
            needIpoint = 668780927930;
            for (int i = 124; i < iWeaponLevel + 1; i++)
            {
                needIpoint += 500L + (long)i * i * i * 200000L;
            }
        }

        // Level 127 gets a fixed price with no loop.
        if (iWeaponLevel == 127)
        {
            needIpoint = 2455320829930;
        }
	}

	/// <summary>
	/// All three auto-reuse labels start grey ("B3B3B3" colour tag), matching the off state that
	/// btn_ax_up, btn_auto and btn_helper switch to.
	/// </summary>
	void StartState()
	{
		Auto_use_BBong_Label_2.text = "[B3B3B3FF]AUTO";
		Auto_use_Auto_Label_2.text = "[B3B3B3FF]AUTO";
		Auto_use_Helper_Label_2.text = "[B3B3B3FF]AUTO";
	}
	/// <summary>
	/// Re-syncs achievements after loading: it works out each family's next tier from the saved
	/// levels and then reports every tier already reached. For example iWeaponLevel 37 gives 37/10
	/// = 3 and a next tier of 40, and critical_level 7 gives (7/5+1)*5 = 10.
	/// </summary>
	void GPGS_Load()
	{
		// AdManager may be missing when the scene starts outside the normal flow, so the banner
		// hide is guarded by the null check and the empty catch.
		try{
                if(AdManager.instance != null)
                {
                    AdManager.instance.Admob_Hide_Banner();
                }
            }
            catch(Exception) {}

		// The next tree achievement is one level above the current tree; EnemyLevel compares the
		// new level against it.
		GPGS_iEnemy_level = (int)iEnemyLevel + 1;
		GPGS_Weapon_level = iWeaponLevel / 10;
		// A level that is itself a multiple of 10 points to the next one, so level 40 gives 50.
		GPGS_iWeaponLevel = GPGS_Weapon_level * 10 + 10;
		GPGS_Muscle_level = muscleLevel / 10;
		GPGS_muscleLevel = GPGS_Muscle_level * 10 + 10;
		GPGS_Helper_level = htulevel / 10;
		GPGS_HTU_level = GPGS_Helper_level * 10 + 10;
		GPGS_criticalLevel = (critical_level / 5 + 1) * 5;
		// The boost, helper-call and rewarded-ad counts' first tier is 50; the load pass raises it.
		GPGS_BBong = GPGS_Helper = GPGS_ShowAd = 50;

		// Load mode (true) reports every tier up to the current value, rather than only an exact
		// match.
		Check_GPGS_Load_enemy((int)iEnemyLevel, true);
		Check_GPGS_Load_weapon(iWeaponLevel, true);
		Check_GPGS_Load_muscle(muscleLevel, true);
		Check_GPGS_Load_helper(htulevel, true);
		Check_GPGS_Load_bbong(BBong_count, true);
		Check_GPGS_Load_helper_call(Helper_count, true);
		Check_GPGS_Load_showad(ShowAd_count, true);
		Check_GPGS_Load_critical(critical_level, true);
	}

    /// <summary>
    /// Passed to ReportProgress during load, so the banner is hidden again after each report
    /// completes.
    /// </summary>
    public void _callBack(bool bOk)
    {
        if (AdManager.instance != null)
        {
            AdManager.instance.Admob_Hide_Banner();
        }
    }

	/// <summary>
	/// Reports tree achievements enemy_0 to enemy_15 for tree levels 2 to 17. With bLoad true every
	/// tier at or below achieve_level is sent, as a restore after loading; with bLoad false only
	/// the exact level is sent, as a single unlock when the level is reached.
	/// </summary>
	void Check_GPGS_Load_enemy(int achieve_level, bool bLoad)
	{
		if (bLoad)
		{
			if (achieve_level >= 2)//CgkI0NKVzqcdEAIQBw
			{
				Social.ReportProgress(GPGSIds.enemy_0, 100.0f, _callBack);
			}


			if (achieve_level >= 3)//CgkI0NKVzqcdEAIQCA
			{
				Social.ReportProgress(GPGSIds.enemy_1, 100.0f, _callBack);
			}


			if (achieve_level >= 4)//CgkI0NKVzqcdEAIQCQ
			{
				Social.ReportProgress(GPGSIds.enemy_2, 100.0f, _callBack);
			}


			if (achieve_level >= 5)//CgkI0NKVzqcdEAIQCg
			{
				Social.ReportProgress(GPGSIds.enemy_3, 100.0f, _callBack);
			}


			if (achieve_level >= 6)//CgkI0NKVzqcdEAIQCw
			{
				Social.ReportProgress(GPGSIds.enemy_4, 100.0f, _callBack);
			}


			if (achieve_level >= 7)//CgkI0NKVzqcdEAIQDA
			{
				Social.ReportProgress(GPGSIds.enemy_5, 100.0f, _callBack);
			}


			if (achieve_level >= 8)//CgkI0NKVzqcdEAIQDQ
			{
				Social.ReportProgress(GPGSIds.enemy_6, 100.0f, _callBack);
			}


			if (achieve_level >= 9)//CgkI0NKVzqcdEAIQDg
			{
				Social.ReportProgress(GPGSIds.enemy_7, 100.0f, _callBack);
			}


			if (achieve_level >= 10)//CgkI0NKVzqcdEAIQDw
			{
				Social.ReportProgress(GPGSIds.enemy_8, 100.0f, _callBack);
			}


			if (achieve_level >= 11)//CgkI0NKVzqcdEAIQEA
			{
				Social.ReportProgress(GPGSIds.enemy_9, 100.0f, _callBack);
			}


			if (achieve_level >= 12)//CgkI0NKVzqcdEAIQEQ
			{
				Social.ReportProgress(GPGSIds.enemy_10, 100.0f, _callBack);
			}


			if (achieve_level >= 13)//CgkI0NKVzqcdEAIQEg
			{
				Social.ReportProgress(GPGSIds.enemy_11, 100.0f, _callBack);
			}


			if (achieve_level >= 14)//CgkI0NKVzqcdEAIQEw
			{
				Social.ReportProgress(GPGSIds.enemy_12, 100.0f, _callBack);
			}


			if (achieve_level >= 15)//CgkI0NKVzqcdEAIQFA
			{
				Social.ReportProgress(GPGSIds.enemy_13, 100.0f, _callBack);
			}


			if (achieve_level >= 16)//CgkI0NKVzqcdEAIQpgE
			{
				Social.ReportProgress(GPGSIds.enemy_14, 100.0f, _callBack);
			}


			if (achieve_level >= 17)//CgkI0NKVzqcdEAIQpwE
			{
				Social.ReportProgress(GPGSIds.enemy_15, 100.0f, _callBack);
			}
		}
		else
		{
			//업그레이드 단속
			if (achieve_level == 2)//CgkI0NKVzqcdEAIQBw
			{
				Social.ReportProgress(GPGSIds.enemy_0, 100.0f, null);
			}

			
			if (achieve_level == 3)//CgkI0NKVzqcdEAIQCA
			{
				Social.ReportProgress(GPGSIds.enemy_1, 100.0f, null);
			}

			
			if (achieve_level == 4)//CgkI0NKVzqcdEAIQCQ
			{
				Social.ReportProgress(GPGSIds.enemy_2, 100.0f, null);
			}

			
			if (achieve_level == 5)//CgkI0NKVzqcdEAIQCg
			{
				Social.ReportProgress(GPGSIds.enemy_3, 100.0f, null);
			}

			
			if (achieve_level == 6)//CgkI0NKVzqcdEAIQCw
			{
				Social.ReportProgress(GPGSIds.enemy_4, 100.0f, null);
			}

			
			if (achieve_level == 7)//CgkI0NKVzqcdEAIQDA
			{
				Social.ReportProgress(GPGSIds.enemy_5, 100.0f, null);
			}

			
			if (achieve_level == 8)//CgkI0NKVzqcdEAIQDQ
			{
				Social.ReportProgress(GPGSIds.enemy_6, 100.0f, null);
			}

			
			if (achieve_level == 9)//CgkI0NKVzqcdEAIQDg
			{
				Social.ReportProgress(GPGSIds.enemy_7, 100.0f, null);
			}

			
			if (achieve_level == 10)//CgkI0NKVzqcdEAIQDw
			{
				Social.ReportProgress(GPGSIds.enemy_8, 100.0f, null);
			}

			
			if (achieve_level == 11)//CgkI0NKVzqcdEAIQEA
			{
				Social.ReportProgress(GPGSIds.enemy_9, 100.0f, null);
			}

			
			if (achieve_level == 12)//CgkI0NKVzqcdEAIQEQ
			{
				Social.ReportProgress(GPGSIds.enemy_10, 100.0f, null);
			}

			
			if (achieve_level == 13)//CgkI0NKVzqcdEAIQEg
			{
				Social.ReportProgress(GPGSIds.enemy_11, 100.0f, null);
			}

			
			if (achieve_level == 14)//CgkI0NKVzqcdEAIQEw
			{
				Social.ReportProgress(GPGSIds.enemy_12, 100.0f, null);
			}

			
			if (achieve_level == 15)//CgkI0NKVzqcdEAIQFA
			{
				Social.ReportProgress(GPGSIds.enemy_13, 100.0f, null);
			}

			
			if (achieve_level == 16)//CgkI0NKVzqcdEAIQpgE
			{
				Social.ReportProgress(GPGSIds.enemy_14, 100.0f, null);
			}

			
			if (achieve_level == 17)//CgkI0NKVzqcdEAIQpwE
			{
				Social.ReportProgress(GPGSIds.enemy_15, 100.0f, null);
			}
		}
	}

	/// <summary>
	/// Axe achievements weapon_0 to weapon_10 at every 10 levels from 10 to 110, using the same
	/// load-or-exact scheme as the tree version. btn_ax_Upgrade calls it with false only when
	/// iWeaponLevel equals GPGS_iWeaponLevel.
	/// </summary>
	void Check_GPGS_Load_weapon(int achieve_level, bool bLoad)
	{
		if (bLoad)
		{
			if (achieve_level >= 10)//CgkI0NKVzqcdEAIQFQ
			{
				Social.ReportProgress(GPGSIds.weapon_0, 100.0f, _callBack);
			}


			if (achieve_level >= 20)//CgkI0NKVzqcdEAIQFg
			{
				Social.ReportProgress(GPGSIds.weapon_1, 100.0f, _callBack);
			}


			if (achieve_level >= 30)//CgkI0NKVzqcdEAIQFw
			{
				Social.ReportProgress(GPGSIds.weapon_2, 100.0f, _callBack);
			}


			if (achieve_level >= 40)//CgkI0NKVzqcdEAIQGA
			{
				Social.ReportProgress(GPGSIds.weapon_3, 100.0f, _callBack);
			}


			if (achieve_level >= 50)//CgkI0NKVzqcdEAIQGQ
			{
				Social.ReportProgress(GPGSIds.weapon_4, 100.0f, _callBack);
			}


			if (achieve_level >= 60)//CgkI0NKVzqcdEAIQGg
			{
				Social.ReportProgress(GPGSIds.weapon_5, 100.0f, _callBack);
			}


			if (achieve_level >= 70)//CgkI0NKVzqcdEAIQGw
			{
				Social.ReportProgress(GPGSIds.weapon_6, 100.0f, _callBack);
			}


			if (achieve_level >= 80)//CgkI0NKVzqcdEAIQHA
			{
				Social.ReportProgress(GPGSIds.weapon_7, 100.0f, _callBack);
			}


			if (achieve_level >= 90)//CgkI0NKVzqcdEAIQHQ
			{
				Social.ReportProgress(GPGSIds.weapon_8, 100.0f, _callBack);
			}


			if (achieve_level >= 100)//CgkI0NKVzqcdEAIQHg
			{
				Social.ReportProgress(GPGSIds.weapon_9, 100.0f, _callBack);
			}


			if (achieve_level >= 110)//CgkI0NKVzqcdEAIQHw
			{
				Social.ReportProgress(GPGSIds.weapon_10, 100.0f, _callBack);
			}
		}
		else
		{
			//업그레이드 단속
			if (achieve_level == 10)//CgkI0NKVzqcdEAIQFQ
			{
				Social.ReportProgress(GPGSIds.weapon_0, 100.0f, null);
			}

			
			if (achieve_level == 20)//CgkI0NKVzqcdEAIQFg
			{
				Social.ReportProgress(GPGSIds.weapon_1, 100.0f, null);
			}

			
			if (achieve_level == 30)//CgkI0NKVzqcdEAIQFw
			{
				Social.ReportProgress(GPGSIds.weapon_2, 100.0f, null);
			}

			
			if (achieve_level == 40)//CgkI0NKVzqcdEAIQGA
			{
				Social.ReportProgress(GPGSIds.weapon_3, 100.0f, null);
			}

			
			if (achieve_level == 50)//CgkI0NKVzqcdEAIQGQ
			{
				Social.ReportProgress(GPGSIds.weapon_4, 100.0f, null);
			}

			
			if (achieve_level == 60)//CgkI0NKVzqcdEAIQGg
			{
				Social.ReportProgress(GPGSIds.weapon_5, 100.0f, null);
			}

			
			if (achieve_level == 70)//CgkI0NKVzqcdEAIQGw
			{
				Social.ReportProgress(GPGSIds.weapon_6, 100.0f, null);
			}

			
			if (achieve_level == 80)//CgkI0NKVzqcdEAIQHA
			{
				Social.ReportProgress(GPGSIds.weapon_7, 100.0f, null);
			}

			
			if (achieve_level == 90)//CgkI0NKVzqcdEAIQHQ
			{
				Social.ReportProgress(GPGSIds.weapon_8, 100.0f, null);
			}

			
			if (achieve_level == 100)//CgkI0NKVzqcdEAIQHg
			{
				Social.ReportProgress(GPGSIds.weapon_9, 100.0f, null);
			}

			
			if (achieve_level == 110)//CgkI0NKVzqcdEAIQHw
			{
				Social.ReportProgress(GPGSIds.weapon_10, 100.0f, null);
			}
		}
	}

	/// <summary>
	/// Muscle achievements muscle_0 to muscle_59 at every 10 levels from 10 to 600, the muscle cap,
	/// with the same load-or-exact scheme.
	/// </summary>
	void Check_GPGS_Load_muscle(int achieve_level, bool bLoad)
	{
		if (bLoad)
		{
			if (achieve_level >= 10)//CgkI0NKVzqcdEAIQIA
			{
				Social.ReportProgress(GPGSIds.muscle_0, 100.0f, _callBack);
			}


			if (achieve_level >= 20)//CgkI0NKVzqcdEAIQIQ
			{
				Social.ReportProgress(GPGSIds.muscle_1, 100.0f, _callBack);
			}


			if (achieve_level >= 30)//CgkI0NKVzqcdEAIQIg
			{
				Social.ReportProgress(GPGSIds.muscle_2, 100.0f, _callBack);
			}


			if (achieve_level >= 40)//CgkI0NKVzqcdEAIQIw
			{
				Social.ReportProgress(GPGSIds.muscle_3, 100.0f, _callBack);
			}


			if (achieve_level >= 50)//CgkI0NKVzqcdEAIQJA
			{
				Social.ReportProgress(GPGSIds.muscle_4, 100.0f, _callBack);
			}


			if (achieve_level >= 60)//CgkI0NKVzqcdEAIQJQ
			{
				Social.ReportProgress(GPGSIds.muscle_5, 100.0f, _callBack);
			}


			if (achieve_level >= 70)//CgkI0NKVzqcdEAIQJg
			{
				Social.ReportProgress(GPGSIds.muscle_6, 100.0f, _callBack);
			}


			if (achieve_level >= 80)//CgkI0NKVzqcdEAIQJw
			{
				Social.ReportProgress(GPGSIds.muscle_7, 100.0f, _callBack);
			}


			if (achieve_level >= 90)//CgkI0NKVzqcdEAIQKA
			{
				Social.ReportProgress(GPGSIds.muscle_8, 100.0f, _callBack);
			}


			if (achieve_level >= 100)//CgkI0NKVzqcdEAIQKQ
			{
				Social.ReportProgress(GPGSIds.muscle_9, 100.0f, _callBack);
			}


			if (achieve_level >= 110)//CgkI0NKVzqcdEAIQKg
			{
				Social.ReportProgress(GPGSIds.muscle_10, 100.0f, _callBack);
			}


			if (achieve_level >= 120)//CgkI0NKVzqcdEAIQKw
			{
				Social.ReportProgress(GPGSIds.muscle_11, 100.0f, _callBack);
			}


			if (achieve_level >= 130)//CgkI0NKVzqcdEAIQLA
			{
				Social.ReportProgress(GPGSIds.muscle_12, 100.0f, _callBack);
			}


			if (achieve_level >= 140)//CgkI0NKVzqcdEAIQLQ
			{
				Social.ReportProgress(GPGSIds.muscle_13, 100.0f, _callBack);
			}


			if (achieve_level >= 150)//CgkI0NKVzqcdEAIQLg
			{
				Social.ReportProgress(GPGSIds.muscle_14, 100.0f, _callBack);
			}


			if (achieve_level >= 160)//CgkI0NKVzqcdEAIQLw
			{
				Social.ReportProgress(GPGSIds.muscle_15, 100.0f, _callBack);
			}


			if (achieve_level >= 170)//CgkI0NKVzqcdEAIQMA
			{
				Social.ReportProgress(GPGSIds.muscle_16, 100.0f, _callBack);
			}


			if (achieve_level >= 180)//CgkI0NKVzqcdEAIQMQ
			{
				Social.ReportProgress(GPGSIds.muscle_17, 100.0f, _callBack);
			}


			if (achieve_level >= 190)//CgkI0NKVzqcdEAIQMg
			{
				Social.ReportProgress(GPGSIds.muscle_18, 100.0f, _callBack);
			}


			if (achieve_level >= 200)//CgkI0NKVzqcdEAIQMw
			{
				Social.ReportProgress(GPGSIds.muscle_19, 100.0f, _callBack);
			}


			if (achieve_level >= 210)//CgkI0NKVzqcdEAIQNA
			{
				Social.ReportProgress(GPGSIds.muscle_20, 100.0f, _callBack);
			}


			if (achieve_level >= 220)//CgkI0NKVzqcdEAIQNQ
			{
				Social.ReportProgress(GPGSIds.muscle_21, 100.0f, _callBack);
			}


			if (achieve_level >= 230)//CgkI0NKVzqcdEAIQNg
			{
				Social.ReportProgress(GPGSIds.muscle_22, 100.0f, _callBack);
			}


			if (achieve_level >= 240)//CgkI0NKVzqcdEAIQNw
			{
				Social.ReportProgress(GPGSIds.muscle_23, 100.0f, _callBack);
			}


			if (achieve_level >= 250)//CgkI0NKVzqcdEAIQOA
			{
				Social.ReportProgress(GPGSIds.muscle_24, 100.0f, _callBack);
			}


			if (achieve_level >= 260)//CgkI0NKVzqcdEAIQOQ
			{
				Social.ReportProgress(GPGSIds.muscle_25, 100.0f, _callBack);
			}


			if (achieve_level >= 270)//CgkI0NKVzqcdEAIQOg
			{
				Social.ReportProgress(GPGSIds.muscle_26, 100.0f, _callBack);
			}


			if (achieve_level >= 280)//CgkI0NKVzqcdEAIQOw
			{
				Social.ReportProgress(GPGSIds.muscle_27, 100.0f, _callBack);
			}


			if (achieve_level >= 290)//CgkI0NKVzqcdEAIQPA
			{
				Social.ReportProgress(GPGSIds.muscle_28, 100.0f, _callBack);
			}


			if (achieve_level >= 300)//CgkI0NKVzqcdEAIQPQ
			{
				Social.ReportProgress(GPGSIds.muscle_29, 100.0f, _callBack);
			}


			if (achieve_level >= 310)//CgkI0NKVzqcdEAIQPg
			{
				Social.ReportProgress(GPGSIds.muscle_30, 100.0f, _callBack);
			}


			if (achieve_level >= 320)//CgkI0NKVzqcdEAIQPw
			{
				Social.ReportProgress(GPGSIds.muscle_31, 100.0f, _callBack);
			}


			if (achieve_level >= 330)//CgkI0NKVzqcdEAIQQA
			{
				Social.ReportProgress(GPGSIds.muscle_32, 100.0f, _callBack);
			}


			if (achieve_level >= 340)//CgkI0NKVzqcdEAIQQQ
			{
				Social.ReportProgress(GPGSIds.muscle_33, 100.0f, _callBack);
			}


			if (achieve_level >= 350)//CgkI0NKVzqcdEAIQQg
			{
				Social.ReportProgress(GPGSIds.muscle_34, 100.0f, _callBack);
			}


			if (achieve_level >= 360)//CgkI0NKVzqcdEAIQQw
			{
				Social.ReportProgress(GPGSIds.muscle_35, 100.0f, _callBack);
			}


			if (achieve_level >= 370)//CgkI0NKVzqcdEAIQjgE
			{
				Social.ReportProgress(GPGSIds.muscle_36, 100.0f, _callBack);
			}


			if (achieve_level >= 380)//CgkI0NKVzqcdEAIQjwE
			{
				Social.ReportProgress(GPGSIds.muscle_37, 100.0f, _callBack);
			}


			if (achieve_level >= 390)//CgkI0NKVzqcdEAIQkAE
			{
				Social.ReportProgress(GPGSIds.muscle_38, 100.0f, _callBack);
			}


			if (achieve_level >= 400)//CgkI0NKVzqcdEAIQkQE
			{
				Social.ReportProgress(GPGSIds.muscle_39, 100.0f, _callBack);
			}


			if (achieve_level >= 410)//CgkI0NKVzqcdEAIQkgE
			{
				Social.ReportProgress(GPGSIds.muscle_40, 100.0f, _callBack);
			}


			if (achieve_level >= 420)//CgkI0NKVzqcdEAIQkwE
			{
				Social.ReportProgress(GPGSIds.muscle_41, 100.0f, _callBack);
			}


			if (achieve_level >= 430)//CgkI0NKVzqcdEAIQlAE
			{
				Social.ReportProgress(GPGSIds.muscle_42, 100.0f, _callBack);
			}


			if (achieve_level >= 440)//CgkI0NKVzqcdEAIQlQE
			{
				Social.ReportProgress(GPGSIds.muscle_43, 100.0f, _callBack);
			}


			if (achieve_level >= 450)//CgkI0NKVzqcdEAIQlgE
			{
				Social.ReportProgress(GPGSIds.muscle_44, 100.0f, _callBack);
			}


			if (achieve_level >= 460)//CgkI0NKVzqcdEAIQlwE
			{
				Social.ReportProgress(GPGSIds.muscle_45, 100.0f, _callBack);
			}


			if (achieve_level >= 470)//CgkI0NKVzqcdEAIQmAE
			{
				Social.ReportProgress(GPGSIds.muscle_46, 100.0f, _callBack);
			}


			if (achieve_level >= 480)//CgkI0NKVzqcdEAIQmQE
			{
				Social.ReportProgress(GPGSIds.muscle_47, 100.0f, _callBack);
			}


			if (achieve_level >= 490)//CgkI0NKVzqcdEAIQmgE
			{
				Social.ReportProgress(GPGSIds.muscle_48, 100.0f, _callBack);
			}


			if (achieve_level >= 500)//CgkI0NKVzqcdEAIQmwE
			{
				Social.ReportProgress(GPGSIds.muscle_49, 100.0f, _callBack);
			}


			if (achieve_level >= 510)//CgkI0NKVzqcdEAIQnAE
			{
				Social.ReportProgress(GPGSIds.muscle_50, 100.0f, _callBack);
			}


			if (achieve_level >= 520)//CgkI0NKVzqcdEAIQnQE
			{
				Social.ReportProgress(GPGSIds.muscle_51, 100.0f, _callBack);
			}


			if (achieve_level >= 530)//CgkI0NKVzqcdEAIQngE
			{
				Social.ReportProgress(GPGSIds.muscle_52, 100.0f, _callBack);
			}


			if (achieve_level >= 540)//CgkI0NKVzqcdEAIQnwE
			{
				Social.ReportProgress(GPGSIds.muscle_53, 100.0f, _callBack);
			}


			if (achieve_level >= 550)//CgkI0NKVzqcdEAIQoAE
			{
				Social.ReportProgress(GPGSIds.muscle_54, 100.0f, _callBack);
			}


			if (achieve_level >= 560)//CgkI0NKVzqcdEAIQoQE
			{
				Social.ReportProgress(GPGSIds.muscle_55, 100.0f, _callBack);
			}


			if (achieve_level >= 570)//CgkI0NKVzqcdEAIQogE
			{
				Social.ReportProgress(GPGSIds.muscle_56, 100.0f, _callBack);
			}


			if (achieve_level >= 580)//CgkI0NKVzqcdEAIQowE
			{
				Social.ReportProgress(GPGSIds.muscle_57, 100.0f, _callBack);
			}


			if (achieve_level >= 590)//CgkI0NKVzqcdEAIQpAE
			{
				Social.ReportProgress(GPGSIds.muscle_58, 100.0f, _callBack);
			}


			if (achieve_level >= 600)//CgkI0NKVzqcdEAIQpQE
			{
				Social.ReportProgress(GPGSIds.muscle_59, 100.0f, _callBack);
			}
		}
		else
		{
			//업그레이드 단속
			if (achieve_level == 10)//CgkI0NKVzqcdEAIQIA
			{
				Social.ReportProgress(GPGSIds.muscle_0, 100.0f, null);
			}


			if (achieve_level == 20)//CgkI0NKVzqcdEAIQIQ
			{
				Social.ReportProgress(GPGSIds.muscle_1, 100.0f, null);
			}


			if (achieve_level == 30)//CgkI0NKVzqcdEAIQIg
			{
				Social.ReportProgress(GPGSIds.muscle_2, 100.0f, null);
			}


			if (achieve_level == 40)//CgkI0NKVzqcdEAIQIw
			{
				Social.ReportProgress(GPGSIds.muscle_3, 100.0f, null);
			}


			if (achieve_level == 50)//CgkI0NKVzqcdEAIQJA
			{
				Social.ReportProgress(GPGSIds.muscle_4, 100.0f, null);
			}


			if (achieve_level == 60)//CgkI0NKVzqcdEAIQJQ
			{
				Social.ReportProgress(GPGSIds.muscle_5, 100.0f, null);
			}


			if (achieve_level == 70)//CgkI0NKVzqcdEAIQJg
			{
				Social.ReportProgress(GPGSIds.muscle_6, 100.0f, null);
			}


			if (achieve_level == 80)//CgkI0NKVzqcdEAIQJw
			{
				Social.ReportProgress(GPGSIds.muscle_7, 100.0f, null);
			}


			if (achieve_level == 90)//CgkI0NKVzqcdEAIQKA
			{
				Social.ReportProgress(GPGSIds.muscle_8, 100.0f, null);
			}


			if (achieve_level == 100)//CgkI0NKVzqcdEAIQKQ
			{
				Social.ReportProgress(GPGSIds.muscle_9, 100.0f, null);
			}


			if (achieve_level == 110)//CgkI0NKVzqcdEAIQKg
			{
				Social.ReportProgress(GPGSIds.muscle_10, 100.0f, null);
			}


			if (achieve_level == 120)//CgkI0NKVzqcdEAIQKw
			{
				Social.ReportProgress(GPGSIds.muscle_11, 100.0f, null);
			}


			if (achieve_level == 130)//CgkI0NKVzqcdEAIQLA
			{
				Social.ReportProgress(GPGSIds.muscle_12, 100.0f, null);
			}


			if (achieve_level == 140)//CgkI0NKVzqcdEAIQLQ
			{
				Social.ReportProgress(GPGSIds.muscle_13, 100.0f, null);
			}


			if (achieve_level == 150)//CgkI0NKVzqcdEAIQLg
			{
				Social.ReportProgress(GPGSIds.muscle_14, 100.0f, null);
			}


			if (achieve_level == 160)//CgkI0NKVzqcdEAIQLw
			{
				Social.ReportProgress(GPGSIds.muscle_15, 100.0f, null);
			}


			if (achieve_level == 170)//CgkI0NKVzqcdEAIQMA
			{
				Social.ReportProgress(GPGSIds.muscle_16, 100.0f, null);
			}


			if (achieve_level == 180)//CgkI0NKVzqcdEAIQMQ
			{
				Social.ReportProgress(GPGSIds.muscle_17, 100.0f, null);
			}


			if (achieve_level == 190)//CgkI0NKVzqcdEAIQMg
			{
				Social.ReportProgress(GPGSIds.muscle_18, 100.0f, null);
			}


			if (achieve_level == 200)//CgkI0NKVzqcdEAIQMw
			{
				Social.ReportProgress(GPGSIds.muscle_19, 100.0f, null);
			}


			if (achieve_level == 210)//CgkI0NKVzqcdEAIQNA
			{
				Social.ReportProgress(GPGSIds.muscle_20, 100.0f, null);
			}


			if (achieve_level == 220)//CgkI0NKVzqcdEAIQNQ
			{
				Social.ReportProgress(GPGSIds.muscle_21, 100.0f, null);
			}


			if (achieve_level == 230)//CgkI0NKVzqcdEAIQNg
			{
				Social.ReportProgress(GPGSIds.muscle_22, 100.0f, null);
			}


			if (achieve_level == 240)//CgkI0NKVzqcdEAIQNw
			{
				Social.ReportProgress(GPGSIds.muscle_23, 100.0f, null);
			}


			if (achieve_level == 250)//CgkI0NKVzqcdEAIQOA
			{
				Social.ReportProgress(GPGSIds.muscle_24, 100.0f, null);
			}


			if (achieve_level == 260)//CgkI0NKVzqcdEAIQOQ
			{
				Social.ReportProgress(GPGSIds.muscle_25, 100.0f, null);
			}


			if (achieve_level == 270)//CgkI0NKVzqcdEAIQOg
			{
				Social.ReportProgress(GPGSIds.muscle_26, 100.0f, null);
			}


			if (achieve_level == 280)//CgkI0NKVzqcdEAIQOw
			{
				Social.ReportProgress(GPGSIds.muscle_27, 100.0f, null);
			}


			if (achieve_level == 290)//CgkI0NKVzqcdEAIQPA
			{
				Social.ReportProgress(GPGSIds.muscle_28, 100.0f, null);
			}


			if (achieve_level == 300)//CgkI0NKVzqcdEAIQPQ
			{
				Social.ReportProgress(GPGSIds.muscle_29, 100.0f, null);
			}


			if (achieve_level == 310)//CgkI0NKVzqcdEAIQPg
			{
				Social.ReportProgress(GPGSIds.muscle_30, 100.0f, null);
			}


			if (achieve_level == 320)//CgkI0NKVzqcdEAIQPw
			{
				Social.ReportProgress(GPGSIds.muscle_31, 100.0f, null);
			}


			if (achieve_level == 330)//CgkI0NKVzqcdEAIQQA
			{
				Social.ReportProgress(GPGSIds.muscle_32, 100.0f, null);
			}


			if (achieve_level == 340)//CgkI0NKVzqcdEAIQQQ
			{
				Social.ReportProgress(GPGSIds.muscle_33, 100.0f, null);
			}


			if (achieve_level == 350)//CgkI0NKVzqcdEAIQQg
			{
				Social.ReportProgress(GPGSIds.muscle_34, 100.0f, null);
			}


			if (achieve_level == 360)//CgkI0NKVzqcdEAIQQw
			{
				Social.ReportProgress(GPGSIds.muscle_35, 100.0f, null);
			}


			if (achieve_level == 370)//CgkI0NKVzqcdEAIQjgE
			{
				Social.ReportProgress(GPGSIds.muscle_36, 100.0f, null);
			}


			if (achieve_level == 380)//CgkI0NKVzqcdEAIQjwE
			{
				Social.ReportProgress(GPGSIds.muscle_37, 100.0f, null);
			}


			if (achieve_level == 390)//CgkI0NKVzqcdEAIQkAE
			{
				Social.ReportProgress(GPGSIds.muscle_38, 100.0f, null);
			}


			if (achieve_level == 400)//CgkI0NKVzqcdEAIQkQE
			{
				Social.ReportProgress(GPGSIds.muscle_39, 100.0f, null);
			}


			if (achieve_level == 410)//CgkI0NKVzqcdEAIQkgE
			{
				Social.ReportProgress(GPGSIds.muscle_40, 100.0f, null);
			}


			if (achieve_level == 420)//CgkI0NKVzqcdEAIQkwE
			{
				Social.ReportProgress(GPGSIds.muscle_41, 100.0f, null);
			}


			if (achieve_level == 430)//CgkI0NKVzqcdEAIQlAE
			{
				Social.ReportProgress(GPGSIds.muscle_42, 100.0f, null);
			}


			if (achieve_level == 440)//CgkI0NKVzqcdEAIQlQE
			{
				Social.ReportProgress(GPGSIds.muscle_43, 100.0f, null);
			}


			if (achieve_level == 450)//CgkI0NKVzqcdEAIQlgE
			{
				Social.ReportProgress(GPGSIds.muscle_44, 100.0f, null);
			}


			if (achieve_level == 460)//CgkI0NKVzqcdEAIQlwE
			{
				Social.ReportProgress(GPGSIds.muscle_45, 100.0f, null);
			}


			if (achieve_level == 470)//CgkI0NKVzqcdEAIQmAE
			{
				Social.ReportProgress(GPGSIds.muscle_46, 100.0f, null);
			}


			if (achieve_level == 480)//CgkI0NKVzqcdEAIQmQE
			{
				Social.ReportProgress(GPGSIds.muscle_47, 100.0f, null);
			}


			if (achieve_level == 490)//CgkI0NKVzqcdEAIQmgE
			{
				Social.ReportProgress(GPGSIds.muscle_48, 100.0f, null);
			}


			if (achieve_level == 500)//CgkI0NKVzqcdEAIQmwE
			{
				Social.ReportProgress(GPGSIds.muscle_49, 100.0f, null);
			}


			if (achieve_level == 510)//CgkI0NKVzqcdEAIQnAE
			{
				Social.ReportProgress(GPGSIds.muscle_50, 100.0f, null);
			}


			if (achieve_level == 520)//CgkI0NKVzqcdEAIQnQE
			{
				Social.ReportProgress(GPGSIds.muscle_51, 100.0f, null);
			}


			if (achieve_level == 530)//CgkI0NKVzqcdEAIQngE
			{
				Social.ReportProgress(GPGSIds.muscle_52, 100.0f, null);
			}


			if (achieve_level == 540)//CgkI0NKVzqcdEAIQnwE
			{
				Social.ReportProgress(GPGSIds.muscle_53, 100.0f, null);
			}


			if (achieve_level == 550)//CgkI0NKVzqcdEAIQoAE
			{
				Social.ReportProgress(GPGSIds.muscle_54, 100.0f, null);
			}


			if (achieve_level == 560)//CgkI0NKVzqcdEAIQoQE
			{
				Social.ReportProgress(GPGSIds.muscle_55, 100.0f, null);
			}


			if (achieve_level == 570)//CgkI0NKVzqcdEAIQogE
			{
				Social.ReportProgress(GPGSIds.muscle_56, 100.0f, null);
			}


			if (achieve_level == 580)//CgkI0NKVzqcdEAIQowE
			{
				Social.ReportProgress(GPGSIds.muscle_57, 100.0f, null);
			}


			if (achieve_level == 590)//CgkI0NKVzqcdEAIQpAE
			{
				Social.ReportProgress(GPGSIds.muscle_58, 100.0f, null);
			}


			if (achieve_level == 600)//CgkI0NKVzqcdEAIQpQE
			{
				Social.ReportProgress(GPGSIds.muscle_59, 100.0f, null);
			}
		}
	}

	/// <summary>
	/// Helper-time achievements helper_0 to helper_53 at every 10 levels from 10 to 540, the
	/// helper-time cap, with the same scheme.
	/// </summary>
	void Check_GPGS_Load_helper(int achieve_level, bool bLoad)
	{
		if (bLoad)
		{
			if (achieve_level >= 10)//CgkI0NKVzqcdEAIQRA
			{
				Social.ReportProgress(GPGSIds.helper_0, 100.0f, _callBack);
			}


			if (achieve_level >= 20)//CgkI0NKVzqcdEAIQRQ
			{
				Social.ReportProgress(GPGSIds.helper_1, 100.0f, _callBack);
			}


			if (achieve_level >= 30)//CgkI0NKVzqcdEAIQRg
			{
				Social.ReportProgress(GPGSIds.helper_2, 100.0f, _callBack);
			}


			if (achieve_level >= 40)//CgkI0NKVzqcdEAIQRw
			{
				Social.ReportProgress(GPGSIds.helper_3, 100.0f, _callBack);
			}


			if (achieve_level >= 50)//CgkI0NKVzqcdEAIQSA
			{
				Social.ReportProgress(GPGSIds.helper_4, 100.0f, _callBack);
			}


			if (achieve_level >= 60)//CgkI0NKVzqcdEAIQSQ
			{
				Social.ReportProgress(GPGSIds.helper_5, 100.0f, _callBack);
			}


			if (achieve_level >= 70)//CgkI0NKVzqcdEAIQSg
			{
				Social.ReportProgress(GPGSIds.helper_6, 100.0f, _callBack);
			}


			if (achieve_level >= 80)//CgkI0NKVzqcdEAIQSw
			{
				Social.ReportProgress(GPGSIds.helper_7, 100.0f, _callBack);
			}


			if (achieve_level >= 90)//CgkI0NKVzqcdEAIQTA
			{
				Social.ReportProgress(GPGSIds.helper_8, 100.0f, _callBack);
			}


			if (achieve_level >= 100)//CgkI0NKVzqcdEAIQTQ
			{
				Social.ReportProgress(GPGSIds.helper_9, 100.0f, _callBack);
			}


			if (achieve_level >= 110)//CgkI0NKVzqcdEAIQTg
			{
				Social.ReportProgress(GPGSIds.helper_10, 100.0f, _callBack);
			}


			if (achieve_level >= 120)//CgkI0NKVzqcdEAIQTw
			{
				Social.ReportProgress(GPGSIds.helper_11, 100.0f, _callBack);
			}


			if (achieve_level >= 130)//CgkI0NKVzqcdEAIQUA
			{
				Social.ReportProgress(GPGSIds.helper_12, 100.0f, _callBack);
			}


			if (achieve_level >= 140)//CgkI0NKVzqcdEAIQUQ
			{
				Social.ReportProgress(GPGSIds.helper_13, 100.0f, _callBack);
			}


			if (achieve_level >= 150)//CgkI0NKVzqcdEAIQUg
			{
				Social.ReportProgress(GPGSIds.helper_14, 100.0f, _callBack);
			}


			if (achieve_level >= 160)//CgkI0NKVzqcdEAIQUw
			{
				Social.ReportProgress(GPGSIds.helper_15, 100.0f, _callBack);
			}


			if (achieve_level >= 170)//CgkI0NKVzqcdEAIQVA
			{
				Social.ReportProgress(GPGSIds.helper_16, 100.0f, _callBack);
			}


			if (achieve_level >= 180)//CgkI0NKVzqcdEAIQVQ
			{
				Social.ReportProgress(GPGSIds.helper_17, 100.0f, _callBack);
			}


			if (achieve_level >= 190)//CgkI0NKVzqcdEAIQVg
			{
				Social.ReportProgress(GPGSIds.helper_18, 100.0f, _callBack);
			}


			if (achieve_level >= 200)//CgkI0NKVzqcdEAIQVw
			{
				Social.ReportProgress(GPGSIds.helper_19, 100.0f, _callBack);
			}


			if (achieve_level >= 210)//CgkI0NKVzqcdEAIQWA
			{
				Social.ReportProgress(GPGSIds.helper_20, 100.0f, _callBack);
			}


			if (achieve_level >= 220)//CgkI0NKVzqcdEAIQWQ
			{
				Social.ReportProgress(GPGSIds.helper_21, 100.0f, _callBack);
			}


			if (achieve_level >= 230)//CgkI0NKVzqcdEAIQWg
			{
				Social.ReportProgress(GPGSIds.helper_22, 100.0f, _callBack);
			}


			if (achieve_level >= 240)//CgkI0NKVzqcdEAIQWw
			{
				Social.ReportProgress(GPGSIds.helper_23, 100.0f, _callBack);
			}


			if (achieve_level >= 250)//CgkI0NKVzqcdEAIQXA
			{
				Social.ReportProgress(GPGSIds.helper_24, 100.0f, _callBack);
			}


			if (achieve_level >= 260)//CgkI0NKVzqcdEAIQXQ
			{
				Social.ReportProgress(GPGSIds.helper_25, 100.0f, _callBack);
			}


			if (achieve_level >= 270)//CgkI0NKVzqcdEAIQXg
			{
				Social.ReportProgress(GPGSIds.helper_26, 100.0f, _callBack);
			}


			if (achieve_level >= 280)//CgkI0NKVzqcdEAIQXw
			{
				Social.ReportProgress(GPGSIds.helper_27, 100.0f, _callBack);
			}


			if (achieve_level >= 290)//CgkI0NKVzqcdEAIQYA
			{
				Social.ReportProgress(GPGSIds.helper_28, 100.0f, _callBack);
			}


			if (achieve_level >= 300)//CgkI0NKVzqcdEAIQYQ
			{
				Social.ReportProgress(GPGSIds.helper_29, 100.0f, _callBack);
			}


			if (achieve_level >= 310)//CgkI0NKVzqcdEAIQYg
			{
				Social.ReportProgress(GPGSIds.helper_30, 100.0f, _callBack);
			}


			if (achieve_level >= 320)//CgkI0NKVzqcdEAIQYw
			{
				Social.ReportProgress(GPGSIds.helper_31, 100.0f, _callBack);
			}


			if (achieve_level >= 330)//CgkI0NKVzqcdEAIQZA
			{
				Social.ReportProgress(GPGSIds.helper_32, 100.0f, _callBack);
			}


			if (achieve_level >= 340)//CgkI0NKVzqcdEAIQZQ
			{
				Social.ReportProgress(GPGSIds.helper_33, 100.0f, _callBack);
			}


			if (achieve_level >= 350)//CgkI0NKVzqcdEAIQZg
			{
				Social.ReportProgress(GPGSIds.helper_34, 100.0f, _callBack);
			}


			if (achieve_level >= 360)//CgkI0NKVzqcdEAIQZw
			{
				Social.ReportProgress(GPGSIds.helper_35, 100.0f, _callBack);
			}


			if (achieve_level >= 370)//CgkI0NKVzqcdEAIQaA
			{
				Social.ReportProgress(GPGSIds.helper_36, 100.0f, _callBack);
			}


			if (achieve_level >= 380)//CgkI0NKVzqcdEAIQaQ
			{
				Social.ReportProgress(GPGSIds.helper_37, 100.0f, _callBack);
			}


			if (achieve_level >= 390)//CgkI0NKVzqcdEAIQag
			{
				Social.ReportProgress(GPGSIds.helper_38, 100.0f, _callBack);
			}


			if (achieve_level >= 400)//CgkI0NKVzqcdEAIQaw
			{
				Social.ReportProgress(GPGSIds.helper_39, 100.0f, _callBack);
			}


			if (achieve_level >= 410)//CgkI0NKVzqcdEAIQbA
			{
				Social.ReportProgress(GPGSIds.helper_40, 100.0f, _callBack);
			}


			if (achieve_level >= 420)//CgkI0NKVzqcdEAIQbQ
			{
				Social.ReportProgress(GPGSIds.helper_41, 100.0f, _callBack);
			}


			if (achieve_level >= 430)//CgkI0NKVzqcdEAIQbg
			{
				Social.ReportProgress(GPGSIds.helper_42, 100.0f, _callBack);
			}


			if (achieve_level >= 440)//CgkI0NKVzqcdEAIQbw
			{
				Social.ReportProgress(GPGSIds.helper_43, 100.0f, _callBack);
			}


			if (achieve_level >= 450)//CgkI0NKVzqcdEAIQcA
			{
				Social.ReportProgress(GPGSIds.helper_44, 100.0f, _callBack);
			}


			if (achieve_level >= 460)//CgkI0NKVzqcdEAIQcQ
			{
				Social.ReportProgress(GPGSIds.helper_45, 100.0f, _callBack);
			}


			if (achieve_level >= 470)//CgkI0NKVzqcdEAIQcg
			{
				Social.ReportProgress(GPGSIds.helper_46, 100.0f, _callBack);
			}


			if (achieve_level >= 480)//CgkI0NKVzqcdEAIQcw
			{
				Social.ReportProgress(GPGSIds.helper_47, 100.0f, _callBack);
			}


			if (achieve_level >= 490)//CgkI0NKVzqcdEAIQdA
			{
				Social.ReportProgress(GPGSIds.helper_48, 100.0f, _callBack);
			}


			if (achieve_level >= 500)//CgkI0NKVzqcdEAIQdQ
			{
				Social.ReportProgress(GPGSIds.helper_49, 100.0f, _callBack);
			}


			if (achieve_level >= 510)//CgkI0NKVzqcdEAIQdg
			{
				Social.ReportProgress(GPGSIds.helper_50, 100.0f, _callBack);
			}


			if (achieve_level >= 520)//CgkI0NKVzqcdEAIQdw
			{
				Social.ReportProgress(GPGSIds.helper_51, 100.0f, _callBack);
			}


			if (achieve_level >= 530)//CgkI0NKVzqcdEAIQeA
			{
				Social.ReportProgress(GPGSIds.helper_52, 100.0f, _callBack);
			}


			if (achieve_level >= 540)//CgkI0NKVzqcdEAIQeQ
			{
				Social.ReportProgress(GPGSIds.helper_53, 100.0f, _callBack);
			}
		}
		else
		{
			//업그레이드 단속
			if (achieve_level == 10)//CgkI0NKVzqcdEAIQRA
			{
				Social.ReportProgress(GPGSIds.helper_0, 100.0f, null);
			}


			if (achieve_level == 20)//CgkI0NKVzqcdEAIQRQ
			{
				Social.ReportProgress(GPGSIds.helper_1, 100.0f, null);
			}


			if (achieve_level == 30)//CgkI0NKVzqcdEAIQRg
			{
				Social.ReportProgress(GPGSIds.helper_2, 100.0f, null);
			}


			if (achieve_level == 40)//CgkI0NKVzqcdEAIQRw
			{
				Social.ReportProgress(GPGSIds.helper_3, 100.0f, null);
			}


			if (achieve_level == 50)//CgkI0NKVzqcdEAIQSA
			{
				Social.ReportProgress(GPGSIds.helper_4, 100.0f, null);
			}


			if (achieve_level == 60)//CgkI0NKVzqcdEAIQSQ
			{
				Social.ReportProgress(GPGSIds.helper_5, 100.0f, null);
			}


			if (achieve_level == 70)//CgkI0NKVzqcdEAIQSg
			{
				Social.ReportProgress(GPGSIds.helper_6, 100.0f, null);
			}


			if (achieve_level == 80)//CgkI0NKVzqcdEAIQSw
			{
				Social.ReportProgress(GPGSIds.helper_7, 100.0f, null);
			}


			if (achieve_level == 90)//CgkI0NKVzqcdEAIQTA
			{
				Social.ReportProgress(GPGSIds.helper_8, 100.0f, null);
			}


			if (achieve_level == 100)//CgkI0NKVzqcdEAIQTQ
			{
				Social.ReportProgress(GPGSIds.helper_9, 100.0f, null);
			}


			if (achieve_level == 110)//CgkI0NKVzqcdEAIQTg
			{
				Social.ReportProgress(GPGSIds.helper_10, 100.0f, null);
			}


			if (achieve_level == 120)//CgkI0NKVzqcdEAIQTw
			{
				Social.ReportProgress(GPGSIds.helper_11, 100.0f, null);
			}


			if (achieve_level == 130)//CgkI0NKVzqcdEAIQUA
			{
				Social.ReportProgress(GPGSIds.helper_12, 100.0f, null);
			}


			if (achieve_level == 140)//CgkI0NKVzqcdEAIQUQ
			{
				Social.ReportProgress(GPGSIds.helper_13, 100.0f, null);
			}


			if (achieve_level == 150)//CgkI0NKVzqcdEAIQUg
			{
				Social.ReportProgress(GPGSIds.helper_14, 100.0f, null);
			}


			if (achieve_level == 160)//CgkI0NKVzqcdEAIQUw
			{
				Social.ReportProgress(GPGSIds.helper_15, 100.0f, null);
			}


			if (achieve_level == 170)//CgkI0NKVzqcdEAIQVA
			{
				Social.ReportProgress(GPGSIds.helper_16, 100.0f, null);
			}


			if (achieve_level == 180)//CgkI0NKVzqcdEAIQVQ
			{
				Social.ReportProgress(GPGSIds.helper_17, 100.0f, null);
			}


			if (achieve_level == 190)//CgkI0NKVzqcdEAIQVg
			{
				Social.ReportProgress(GPGSIds.helper_18, 100.0f, null);
			}


			if (achieve_level == 200)//CgkI0NKVzqcdEAIQVw
			{
				Social.ReportProgress(GPGSIds.helper_19, 100.0f, null);
			}


			if (achieve_level == 210)//CgkI0NKVzqcdEAIQWA
			{
				Social.ReportProgress(GPGSIds.helper_20, 100.0f, null);
			}


			if (achieve_level == 220)//CgkI0NKVzqcdEAIQWQ
			{
				Social.ReportProgress(GPGSIds.helper_21, 100.0f, null);
			}


			if (achieve_level == 230)//CgkI0NKVzqcdEAIQWg
			{
				Social.ReportProgress(GPGSIds.helper_22, 100.0f, null);
			}


			if (achieve_level == 240)//CgkI0NKVzqcdEAIQWw
			{
				Social.ReportProgress(GPGSIds.helper_23, 100.0f, null);
			}


			if (achieve_level == 250)//CgkI0NKVzqcdEAIQXA
			{
				Social.ReportProgress(GPGSIds.helper_24, 100.0f, null);
			}


			if (achieve_level == 260)//CgkI0NKVzqcdEAIQXQ
			{
				Social.ReportProgress(GPGSIds.helper_25, 100.0f, null);
			}


			if (achieve_level == 270)//CgkI0NKVzqcdEAIQXg
			{
				Social.ReportProgress(GPGSIds.helper_26, 100.0f, null);
			}


			if (achieve_level == 280)//CgkI0NKVzqcdEAIQXw
			{
				Social.ReportProgress(GPGSIds.helper_27, 100.0f, null);
			}


			if (achieve_level == 290)//CgkI0NKVzqcdEAIQYA
			{
				Social.ReportProgress(GPGSIds.helper_28, 100.0f, null);
			}


			if (achieve_level == 300)//CgkI0NKVzqcdEAIQYQ
			{
				Social.ReportProgress(GPGSIds.helper_29, 100.0f, null);
			}


			if (achieve_level == 310)//CgkI0NKVzqcdEAIQYg
			{
				Social.ReportProgress(GPGSIds.helper_30, 100.0f, null);
			}


			if (achieve_level == 320)//CgkI0NKVzqcdEAIQYw
			{
				Social.ReportProgress(GPGSIds.helper_31, 100.0f, null);
			}


			if (achieve_level == 330)//CgkI0NKVzqcdEAIQZA
			{
				Social.ReportProgress(GPGSIds.helper_32, 100.0f, null);
			}


			if (achieve_level == 340)//CgkI0NKVzqcdEAIQZQ
			{
				Social.ReportProgress(GPGSIds.helper_33, 100.0f, null);
			}


			if (achieve_level == 350)//CgkI0NKVzqcdEAIQZg
			{
				Social.ReportProgress(GPGSIds.helper_34, 100.0f, null);
			}


			if (achieve_level == 360)//CgkI0NKVzqcdEAIQZw
			{
				Social.ReportProgress(GPGSIds.helper_35, 100.0f, null);
			}


			if (achieve_level == 370)//CgkI0NKVzqcdEAIQaA
			{
				Social.ReportProgress(GPGSIds.helper_36, 100.0f, null);
			}


			if (achieve_level == 380)//CgkI0NKVzqcdEAIQaQ
			{
				Social.ReportProgress(GPGSIds.helper_37, 100.0f, null);
			}


			if (achieve_level == 390)//CgkI0NKVzqcdEAIQag
			{
				Social.ReportProgress(GPGSIds.helper_38, 100.0f, null);
			}


			if (achieve_level == 400)//CgkI0NKVzqcdEAIQaw
			{
				Social.ReportProgress(GPGSIds.helper_39, 100.0f, null);
			}


			if (achieve_level == 410)//CgkI0NKVzqcdEAIQbA
			{
				Social.ReportProgress(GPGSIds.helper_40, 100.0f, null);
			}


			if (achieve_level == 420)//CgkI0NKVzqcdEAIQbQ
			{
				Social.ReportProgress(GPGSIds.helper_41, 100.0f, null);
			}


			if (achieve_level == 430)//CgkI0NKVzqcdEAIQbg
			{
				Social.ReportProgress(GPGSIds.helper_42, 100.0f, null);
			}


			if (achieve_level == 440)//CgkI0NKVzqcdEAIQbw
			{
				Social.ReportProgress(GPGSIds.helper_43, 100.0f, null);
			}


			if (achieve_level == 450)//CgkI0NKVzqcdEAIQcA
			{
				Social.ReportProgress(GPGSIds.helper_44, 100.0f, null);
			}


			if (achieve_level == 460)//CgkI0NKVzqcdEAIQcQ
			{
				Social.ReportProgress(GPGSIds.helper_45, 100.0f, null);
			}


			if (achieve_level == 470)//CgkI0NKVzqcdEAIQcg
			{
				Social.ReportProgress(GPGSIds.helper_46, 100.0f, null);
			}


			if (achieve_level == 480)//CgkI0NKVzqcdEAIQcw
			{
				Social.ReportProgress(GPGSIds.helper_47, 100.0f, null);
			}


			if (achieve_level == 490)//CgkI0NKVzqcdEAIQdA
			{
				Social.ReportProgress(GPGSIds.helper_48, 100.0f, null);
			}


			if (achieve_level == 500)//CgkI0NKVzqcdEAIQdQ
			{
				Social.ReportProgress(GPGSIds.helper_49, 100.0f, null);
			}


			if (achieve_level == 510)//CgkI0NKVzqcdEAIQdg
			{
				Social.ReportProgress(GPGSIds.helper_50, 100.0f, null);
			}


			if (achieve_level == 520)//CgkI0NKVzqcdEAIQdw
			{
				Social.ReportProgress(GPGSIds.helper_51, 100.0f, null);
			}


			if (achieve_level == 530)//CgkI0NKVzqcdEAIQeA
			{
				Social.ReportProgress(GPGSIds.helper_52, 100.0f, null);
			}


			if (achieve_level == 540)//CgkI0NKVzqcdEAIQeQ
			{
				Social.ReportProgress(GPGSIds.helper_53, 100.0f, null);
			}
		}
	}

	/// <summary>
	/// Boost-use achievements at 50, 100, 200, 500 and 1000 uses. Besides reporting, each tier
	/// moves GPGS_BBong to the next threshold, which Increse_BBong_count compares for equality;
	/// after the last tier it becomes 999999999, far beyond the tiers.
	/// </summary>
	void Check_GPGS_Load_bbong(int count, bool bLoad)
	{
		if (bLoad)
		{
			if (count >= 50)//CgkI0NKVzqcdEAIQeg
			{
				Social.ReportProgress(GPGSIds.bbong_0, 100.0f, _callBack);
				// In load mode the checks cascade, so a count of 250 passes 50, 100 and 200 and
				// leaves GPGS_BBong at 500.
				GPGS_BBong = 100;
			}


			if (count >= 100)//CgkI0NKVzqcdEAIQew
			{
				Social.ReportProgress(GPGSIds.bbong_1, 100.0f, _callBack);
				GPGS_BBong= 200;
			}


			if (count >= 200)//CgkI0NKVzqcdEAIQfA
			{
				Social.ReportProgress(GPGSIds.bbong_2, 100.0f, _callBack);
				GPGS_BBong = 500;
			}


			if (count >= 500)//CgkI0NKVzqcdEAIQfQ
			{
				Social.ReportProgress(GPGSIds.bbong_3, 100.0f, _callBack);
				GPGS_BBong = 1000;
			}


			if (count >= 1000)//CgkI0NKVzqcdEAIQfg
			{
				Social.ReportProgress(GPGSIds.bbong_4, 100.0f, _callBack);
				GPGS_BBong = 999999999;
			}
		}
		else
		{
			//업그레이드 단속
			if (count == 50)//CgkI0NKVzqcdEAIQeg
			{
				Social.ReportProgress(GPGSIds.bbong_0, 100.0f, null);
				GPGS_BBong = 100;
			}

			
			if (count == 100)//CgkI0NKVzqcdEAIQew
			{
				Social.ReportProgress(GPGSIds.bbong_1, 100.0f, null);
				GPGS_BBong= 200;
			}

			
			if (count == 200)//CgkI0NKVzqcdEAIQfA
			{
				Social.ReportProgress(GPGSIds.bbong_2, 100.0f, null);
				GPGS_BBong = 500;
			}

			
			if (count == 500)//CgkI0NKVzqcdEAIQfQ
			{
				Social.ReportProgress(GPGSIds.bbong_3, 100.0f, null);
				GPGS_BBong = 1000;
			}

			
			if (count == 1000)//CgkI0NKVzqcdEAIQfg
			{
				Social.ReportProgress(GPGSIds.bbong_4, 100.0f, null);
				GPGS_BBong = 999999999;
			}
		}
	}

	/// <summary>
	/// Helper-call achievements, with the same thresholds and sentinel as the boost version; they
	/// move GPGS_Helper for Increse_Helper_count.
	/// </summary>
	void Check_GPGS_Load_helper_call(int count, bool bLoad)
	{
		if (bLoad)
		{
			if (count >= 50)//CgkI0NKVzqcdEAIQfw
			{
				Social.ReportProgress(GPGSIds.helper_call_0, 100.0f, _callBack);
				GPGS_Helper = 100;
			}


			if (count >= 100)//CgkI0NKVzqcdEAIQgAE
			{
				Social.ReportProgress(GPGSIds.helper_call_1, 100.0f, _callBack);
				GPGS_Helper = 200;
			}


			if (count >= 200)//CgkI0NKVzqcdEAIQgQE
			{
				Social.ReportProgress(GPGSIds.helper_call_2, 100.0f, _callBack);
				GPGS_Helper = 500;
			}


			if (count >= 500)//CgkI0NKVzqcdEAIQggE
			{
				Social.ReportProgress(GPGSIds.helper_call_3, 100.0f, _callBack);
				GPGS_Helper = 1000;
			}


			if (count >= 1000)//CgkI0NKVzqcdEAIQgwE
			{
				Social.ReportProgress(GPGSIds.helper_call_4, 100.0f, _callBack);
				GPGS_Helper = 999999999;
			}
		}
		else
		{
			//업그레이드 단속
			if (count == 50)//CgkI0NKVzqcdEAIQfw
			{
				Social.ReportProgress(GPGSIds.helper_call_0, 100.0f, null);
				GPGS_Helper = 100;
			}

			
			if (count == 100)//CgkI0NKVzqcdEAIQgAE
			{
				Social.ReportProgress(GPGSIds.helper_call_1, 100.0f, null);
				GPGS_Helper = 200;
			}

			
			if (count == 200)//CgkI0NKVzqcdEAIQgQE
			{
				Social.ReportProgress(GPGSIds.helper_call_2, 100.0f, null);
				GPGS_Helper = 500;
			}

			
			if (count == 500)//CgkI0NKVzqcdEAIQggE
			{
				Social.ReportProgress(GPGSIds.helper_call_3, 100.0f, null);
				GPGS_Helper = 1000;
			}

			
			if (count == 1000)//CgkI0NKVzqcdEAIQgwE
			{
				Social.ReportProgress(GPGSIds.helper_call_4, 100.0f, null);
				GPGS_Helper = 999999999;
			}
		}
	}

	/// <summary>
	/// Rewarded-ad achievements, with the same thresholds and sentinel; they move GPGS_ShowAd for
	/// Increse_ShowAd_count.
	/// </summary>
	void Check_GPGS_Load_showad(int count, bool bLoad)
	{
		if (bLoad)
		{
			if (count >= 50)//CgkI0NKVzqcdEAIQhAE
			{
				Social.ReportProgress(GPGSIds.showad_0, 100.0f, _callBack);
				GPGS_ShowAd = 100;
			}


			if (count >= 100)//CgkI0NKVzqcdEAIQhQE
			{
				Social.ReportProgress(GPGSIds.showad_1, 100.0f, _callBack);
				GPGS_ShowAd = 200;
			}


			if (count >= 200)//CgkI0NKVzqcdEAIQhgE
			{
				Social.ReportProgress(GPGSIds.showad_2, 100.0f, _callBack);
				GPGS_ShowAd = 500;
			}


			if (count >= 500)//CgkI0NKVzqcdEAIQhwE
			{
				Social.ReportProgress(GPGSIds.showad_3, 100.0f, _callBack);
				GPGS_ShowAd = 1000;
			}


			if (count >= 1000)//CgkI0NKVzqcdEAIQiAE
			{
				Social.ReportProgress(GPGSIds.showad_4, 100.0f, _callBack);
				GPGS_ShowAd = 999999999;
			}
		}
		else
		{
			//업그레이드 단속
			if (count == 50)//CgkI0NKVzqcdEAIQhAE
			{
				Social.ReportProgress(GPGSIds.showad_0, 100.0f, null);
				GPGS_ShowAd = 100;
			}

			
			if (count == 100)//CgkI0NKVzqcdEAIQhQE
			{
				Social.ReportProgress(GPGSIds.showad_1, 100.0f, null);
				GPGS_ShowAd = 200;
			}

			
			if (count == 200)//CgkI0NKVzqcdEAIQhgE
			{
				Social.ReportProgress(GPGSIds.showad_2, 100.0f, null);
				GPGS_ShowAd = 500;
			}

			
			if (count == 500)//CgkI0NKVzqcdEAIQhwE
			{
				Social.ReportProgress(GPGSIds.showad_3, 100.0f, null);
				GPGS_ShowAd = 1000;
			}

			
			if (count == 1000)//CgkI0NKVzqcdEAIQiAE
			{
				Social.ReportProgress(GPGSIds.showad_4, 100.0f, null);
				GPGS_ShowAd = 999999999;
			}
		}
	}

	/// <summary>
	/// Critical achievements critical_0 to critical_4 at levels 5, 10, 15, 20 and 25, the critical
	/// cap.
	/// </summary>
	void Check_GPGS_Load_critical(int achieve_level, bool bLoad)
	{
		if (bLoad)
		{
			if (achieve_level >= 5)//CgkI0NKVzqcdEAIQiQE
			{
				Social.ReportProgress(GPGSIds.critical_0, 100.0f, _callBack);
			}


			if (achieve_level >= 10)//CgkI0NKVzqcdEAIQigE
			{
				Social.ReportProgress(GPGSIds.critical_1, 100.0f, _callBack);
			}


			if (achieve_level >= 15)//CgkI0NKVzqcdEAIQiwE
			{
				Social.ReportProgress(GPGSIds.critical_2, 100.0f, _callBack);
			}


			if (achieve_level >= 20)//CgkI0NKVzqcdEAIQjAE
			{
				Social.ReportProgress(GPGSIds.critical_3, 100.0f, _callBack);

			}


			if (achieve_level >= 25)//CgkI0NKVzqcdEAIQjQE
			{
				Social.ReportProgress(GPGSIds.critical_4, 100.0f, _callBack);
			}

		}
		else
		{
			//업그레이드 단속
			if (achieve_level == 5)//CgkI0NKVzqcdEAIQiQE
			{
				Social.ReportProgress(GPGSIds.critical_0, 100.0f, null);
			}

			
			if (achieve_level == 10)//CgkI0NKVzqcdEAIQigE
			{
				Social.ReportProgress(GPGSIds.critical_1, 100.0f, null);
			}

			
			if (achieve_level == 15)//CgkI0NKVzqcdEAIQiwE
			{
				Social.ReportProgress(GPGSIds.critical_2, 100.0f, null);
			}

			
			if (achieve_level == 20)//CgkI0NKVzqcdEAIQjAE
			{
				Social.ReportProgress(GPGSIds.critical_3, 100.0f, null);
				
			}

			
			if (achieve_level == 25)//CgkI0NKVzqcdEAIQjQE
			{
				Social.ReportProgress(GPGSIds.critical_4, 100.0f, null);
			}
		}
	}
		
	/// <summary>
	/// Waits one frame before reading other managers, so their own start-up has run. LoadState
	/// comes before GPGS_Load, because it fixes values GPGS_Load reads. Decide_Enemy_Hp must run
	/// before EnemyLevel, which divides by Enemy_Hp.
	/// </summary>
	IEnumerator Start()
	{

		yield return null;
		LoadState();
		GPGS_Load();
		StartState();

        // The hide-for-today flag is recalculated from the stored date before Show_InApp_Notice
        // reads it.
        ShowOrHide_InApp_Notice();

        Update_Label();
		Decide_Enemy_Hp();
		
		Set_Enemy_Position();
		Set_InGame_BG();
		EnemyLevel();	
		WoodPoint();
		// Pushes the loaded HitdelayTime into Player's swing timing.
		Player.Instance.Update_delayTime();
        
        Show_InApp_Notice();

        // Allows rotation between both landscape orientations.
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
    }

    /// <summary>
    /// Notices appear only when the saved "Lan_Code" preference is 1. In layout 1 it shows the
    /// starter notice while the starter package is unbought and the axe is at most level 50,
    /// otherwise the set notice while the set is unbought, otherwise the starter notice if only the
    /// set is owned; layout 2 shows the event notice.
    /// </summary>
    void Show_InApp_Notice()
    {
        int Preferred_Language = PlayerPrefs.GetInt("Lan_Code",0);

        if (Preferred_Language == 1)
        {
            //첫번째 판의 경우
            if (popup_state == 1)
            {
                if (bShowOrHide_InApp_Notice == 0 && buy_once_IAP_starter_package != 1 && iWeaponLevel <= 50)
                {
                    InApp_Notice_Panel.SetActive(true);
                    State_Show_Notice = true;
                }
                else if (bShowOrHide_InApp_Notice == 0 && buy_once_IAP_full_package != 1 && iWeaponLevel > 50)
                {
                    InApp_Notice_Panel_2.SetActive(true);
                    State_Show_Notice = true;
                }
                else if (bShowOrHide_InApp_Notice == 0 && buy_once_IAP_starter_package != 1 && buy_once_IAP_full_package == 1 && iWeaponLevel > 50)
                {
                    InApp_Notice_Panel.SetActive(true);
                    State_Show_Notice = true;
                }
            }
            //두번째 판의 경우
            else if (popup_state == 2 && bShowOrHide_InApp_Notice == 0)
            {
                InApp_Event_Notice_Panel.SetActive(true);
                State_Show_Notice = true;
            }
        }

    }

    /// <summary>
    /// Clears the hide-for-today flag once the stored date has passed. The date is stored as
    /// "yyMMdd" by btn_Hide_InApp_Notice and defaults to "000000"; the day of month is compared
    /// first, then the month, then the year, and a larger value in any of them resets the flag to
    /// 0.
    /// </summary>
    void ShowOrHide_InApp_Notice()
    {
        int Today_Year = int.Parse(System.DateTime.Now.ToString("yy"));
        int Today_Month = int.Parse(System.DateTime.Now.ToString("MM"));
        int Today_Date = int.Parse(System.DateTime.Now.ToString("dd"));

        string date_value = PlayerPrefs.GetString("date","000000");

        // Substring needs a six-character value; the default and btn_Hide_InApp_Notice both give
        // six.
        int limit_Year = int.Parse(date_value.Substring(0, 2));
        int limit_Month = int.Parse(date_value.Substring(2, 2));
        int limit_Date = int.Parse(date_value.Substring(4, 2));

        if (Today_Date > limit_Date)
        {
            bShowOrHide_InApp_Notice = 0;
        }
        else if (Today_Month > limit_Month)
        {
            bShowOrHide_InApp_Notice = 0;
        }
        else if (Today_Year > limit_Year)
        {
            bShowOrHide_InApp_Notice = 0;
        }
    }

    /// <summary>
    /// Stores today's date; the close methods call this when the hide-for-today box is checked.
    /// </summary>
    public void btn_Hide_InApp_Notice()     //닫기 버튼 이벤트
    {
        PlayerPrefs.SetString("date", System.DateTime.Now.ToString("yyMMdd"));        
    }

    /// <summary>
    /// Toggles the hide-for-today box: 0 shows notices, 1 hides them. It only takes effect in
    /// storage when a notice is closed with the box set.
    /// </summary>
    public void Today_Hide_Check()  //체크 표시에 따라 오늘 보지 않기
    {
        if (bShowOrHide_InApp_Notice == 0)
        {
           
            bShowOrHide_InApp_Notice = 1;
        }
        else
        {
            bShowOrHide_InApp_Notice = 0;
        }
    }



    void FixedUpdate()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		// Autosave: with end_Savetime 3, the state is written roughly every three seconds of play.
		Savetime += Time.deltaTime;
		
		if (Savetime > end_Savetime) {
			Savefuc();
			Savetime = 0;
		}
    	
		// Advances the boost timer while a boost runs.
		if(bax_up) {
			ax_up();
		}
		
		// The first Escape release schedules disable_DoubleClick in 0.3 s to reset the count; a
		// second release before then brings the count to 2 and exits below.
		if (Input.GetKeyUp(KeyCode.Escape)) {
			exitCountValue++ ;
			if(!IsInvoking("disable_DoubleClick")) {
				Invoke("disable_DoubleClick", 0.3f);
			}
		}
		if (exitCountValue == 2) {
			// The pending reset is cancelled so it cannot run after the quit has started, and
			// state is saved first.
			CancelInvoke("disable_DoubleClick");
			Savefuc();
			Application.Quit();
		}

		// Cooldown timers for the saw and bill upgrades run only while their flags are set.
		if (bactive_Upgrade_Saw == true)
        {
            Upgrade_Saw_CoolTime();
        }

        if (bHelper_ad_bill == true)
        {
            Helper_billup_Timmer();
        }

		
	}
	
	/// <summary>
	/// Refreshes the point label and the hit-bar percentage. The point label is left unchanged when
	/// iPoint is 0.
	/// </summary>
	public void WoodPoint()
	{
		if (iPoint != 0)
		{
			UiPointLabelObj.text = iPoint.ToString("n0");
		}
		
		// UIExp.value runs from 0 to 1, so a value of 0.437 shows as "43.7%".
		HitPercent = UIExp.value * 100;
		UiExpLabelObj.text = (HitPercent).ToString("n1") + "%";
	}
	
	/// <summary>
	/// Fills the hit bar with iHitCount / Enemy_Hp and levels the tree up when the bar reaches 1.
	/// For example, at level 3 Enemy_Hp is 3000, so the 3000th hit fills the bar and moves the tree
	/// to level 4.
	/// </summary>
	void EnemyLevel()
	{
		if (iEnemyLevel <= META_WOOD_COUNT) {
			UIExp.value = iHitCount / Enemy_Hp;
			
			// Level-up is only possible from level 22 or below, so the tree stops at 23 and the
			// bar just stays full there.
			if (iEnemyLevel <= 22 && UIExp.value >= 1f)
			{
				UIExp.value = 0;
				iEnemyLevel++;
				Enemy_Level_Up();
                // Reaching the tracked next level reports that tree achievement once and moves the
                // tracked level up by one.
                if (iEnemyLevel == GPGS_iEnemy_level)
				{
					AdManager.instance.Admob_Hide_Banner();
					Check_GPGS_Load_enemy((int)iEnemyLevel, false);
					GPGS_iEnemy_level = GPGS_iEnemy_level + 1;
				}
                FirebaseAnalytics.LogEvent("tree_upgrade_"+iEnemyLevel);
                // The hit count is cleared before Decide_Enemy_Hp and the visual updates, so the
                // new tree starts with an empty bar.
                iHitCount = 0;
				Decide_Enemy_Hp();
				Set_Enemy_Position();
				Set_InGame_BG();
                setEnemy((int)iEnemyLevel);
            }
		} 
	}
    public void setEnemy(int idx)
    {
        // From level 20 on, the tree sprite is swapped onto Enemy2 and Enemy is hidden. The depth
        // check makes the swap happen only once, because depth is set to 3 the first time; the
        // sprite follows the level.
        if (idx >= 20)
        {
            Enemy2.GetComponent<UISprite>().spriteName = idx.ToString();
            if(Enemy2.GetComponent<UISprite>().depth < 1)
            {
                Enemy2.GetComponent<UISprite>().depth = 3;
                Enemy2.transform.localPosition = new Vector3(10f, 70f, 0f);

                if (Enemy.activeSelf == true)
                {
                    Enemy.SetActive(false);
                }
            }
        }
        else
        {
            // Below level 20 the first tree object shows a sprite named after the current level.
            Enemy.GetComponent<UISprite>().spriteName = iEnemyLevel.ToString();
        }
    }
	
	/// <summary>
	/// Hit points per tree level grow in bands. Examples: level 4 needs 4000, level 5 needs 7500,
	/// level 6 needs 1000*6*2 = 12000, level 10 needs 5000*10*3 = 150000, level 13 needs 50000*13*1
	/// = 650000 and level 23 needs 100000*23*10 = 23,000,000.
	/// </summary>
	void Decide_Enemy_Hp() {
		if (iEnemyLevel < 5.0) {
			Enemy_Hp = 1000.0f * iEnemyLevel;
		} else if(iEnemyLevel == 5.0) {
			Enemy_Hp = 1500.0f * iEnemyLevel;
		} else if(iEnemyLevel < 8.0) {
			Enemy_Hp = 1000.0f * iEnemyLevel * (iEnemyLevel - 4.0f);
		} else if(iEnemyLevel < 11.0) {
			Enemy_Hp = 5000.0f * iEnemyLevel * (iEnemyLevel - 7.0f);
		} else if(iEnemyLevel < 13.0) {
			Enemy_Hp = 10000.0f * iEnemyLevel * (iEnemyLevel - 9.0f);
		} else if(iEnemyLevel < 15.0) {
			Enemy_Hp = 50000.0f * iEnemyLevel * (iEnemyLevel - 12.0f);
		} else {
			Enemy_Hp = 100000.0f * iEnemyLevel * (iEnemyLevel - 13.0f);
		}
	}
	
	/// <summary>
	/// Adjusts the tree's scale and offset for levels whose sprites need it. Levels 10 and 11 only
	/// change the position and keep the scale from the previous level.
	/// </summary>
	void Set_Enemy_Position() {
		if (iEnemyLevel == 16.0) {
			Enemy.transform.localScale = new Vector3(1f, 1f, 1f);
			Enemy.transform.localPosition = new Vector3(10f, 70f, 0f);
		} else if(iEnemyLevel == 14.0 || iEnemyLevel == 15.0) {
			Enemy.transform.localScale = new Vector3(1f, 1f, 1f);
			Enemy.transform.localPosition = new Vector3(10f, 110f, 0f);
		} else if(iEnemyLevel == 13.0) {
			Enemy.transform.localScale = new Vector3(0.95f, 0.95f, 0f);
		} else if (iEnemyLevel == 11.0) {
			Enemy.transform.localPosition = new Vector3(-15f, 70f, 0f);
		} else if (iEnemyLevel == 10.0) {
			Enemy.transform.localPosition = new Vector3(-80f, 70f, 0f);
		} else{
			Enemy.transform.localScale = new Vector3(1f, 1f, 1f);
			Enemy.transform.localPosition = new Vector3(10f, 70f, 0f);
		}
	}
	
	/// <summary>
	/// The background changes above levels 5, 10 and 15; at level 5 or below the scene's own sprite
	/// stays.
	/// </summary>
	void Set_InGame_BG() {
		if (iEnemyLevel > 15.0) {
			BGSprite.GetComponent<UISprite>().spriteName = "Gamebg4";
		} else if(iEnemyLevel > 10.0) {
			BGSprite.GetComponent<UISprite>().spriteName = "Gamebg3";
		} else if(iEnemyLevel > 5.0) {
			BGSprite.GetComponent<UISprite>().spriteName = "Gamebg2";
		}
	}

	/// <summary>
	/// Opens the axe store. btn_Exit first closes any other dialog and clears newDialog, then the
	/// store opens, hides the banner, fills the next-level info and runs LoadSetting after the
	/// panel is active so its name lookups can find the store objects.
	/// </summary>
	public void btn_Store()
	{
		string buy_text = Localization.Get("G_Store_Btn_Buy");
		string equip_text = Localization.Get("G_Ax_Btn_Equipment");

		FirebaseAnalytics.LogEvent("btn_store");
		
		btn_Exit();
		
		if (newDialog == false)
		{
			if(AdManager.instance != null) {
				AdManager.instance.bannerView.Hide();
			}

			if (summer_event_buy == 0)
			{
				btn_wear_ICE.GetComponentInChildren<UILabel>().text = buy_text;
			}
			else
			{
				Ice_ax_info.enabled = false;
				btn_wear_ICE.GetComponentInChildren<UILabel>().text = equip_text;
			}
            Update_Ax_Info();
			newDialog = true;
			
			BasePanel.SetActive(true);
			StorePanel.SetActive(true);
			EffectManager.Instance.LabelEffect.SetActive(false);
			LoadSetting(); // 로드하는 부분
		}
	}
	
	/// <summary>
	/// Scroll buttons move the axe list by 5% of its range per press and keep it within 0 to 1.
	/// </summary>
	public void btn_right()
	{
        ax_scroll_value += 0.05f;

        if (ax_scroll_value >= 1)
        {
            ax_scroll_value = 1;
        }

        Ax_Panel.GetComponent<UIScrollView>().SetDragAmount(ax_scroll_value,0,false);
    }
	
	public void btn_left()
	{

        ax_scroll_value -= 0.05f;

        if (ax_scroll_value <= 0)
        {
            ax_scroll_value = 0;
        }

        Ax_Panel.GetComponent<UIScrollView>().SetDragAmount(ax_scroll_value, 0, false);
    }
	
	/// <summary>
	/// Buys the next axe level. The balance must be strictly above the price, so an exact balance
	/// is not enough. The level is raised before the new price is computed, so the formula uses the
	/// new level; for example reaching level 11 adds 500 + 11*11*445 = 54,345.
	/// </summary>
	public void btn_ax_Upgrade()
	{              
		if (iPoint > needIpoint && iWeaponLevel < META_AXE_COUNT)
		{
            FirebaseAnalytics.LogEvent("btn_axe_upgrade","slevel",(iWeaponLevel+1).ToString());

			iWeaponLevel++;
			iPoint -= needIpoint;
			
			UiPointLabelObj.text = iPoint.ToString("n0");
            EffectManager.Instance.CreateLabelEffect();
			
			Ax_Level_Up();
			// Equipping the new axe updates Player and the saved Show_Weapon, then refreshes both
			// weapon images.
			Player.Instance.Show_Weapon = iWeaponLevel;
			Update_Show_Weapon();
			Player.Instance.WeaponChange();
            Player.Instance.Set_Weapon_Image_Idle();
            Player.Instance.Set_Weapon_Image_Hit();
			// Looked up by name, which only works while the store panel is active; btn_ax_Upgrade
			// is reached from the store.
			GameObject Item_Img = GameObject.Find("Img" + iWeaponLevel);
			Item_Img.GetComponent<UISprite>().color = new Color(1f, 1f, 1f, 1f); 
			if (iWeaponLevel == GPGS_iWeaponLevel) {
				AdManager.instance.Admob_Hide_Banner();
				Check_GPGS_Load_weapon(iWeaponLevel, false);
				GPGS_iWeaponLevel = GPGS_iWeaponLevel + 10;
			}
			// The price step is quadratic up to level 49 and cubic from 50. The int branches stay
			// within range: the largest, at level 88, is 88^3 * 900 = 613,324,800. From 89 the
			// products are taken in long.
			if (iWeaponLevel < 30)
			{
				needIpoint = needIpoint + 500 + (iWeaponLevel * iWeaponLevel * 445);
			}
			else if (iWeaponLevel < 40)
			{
				needIpoint = needIpoint + 500 + (iWeaponLevel * iWeaponLevel * 750);
			}
			else if (iWeaponLevel < 50)
			{
				needIpoint = needIpoint + 500 + (iWeaponLevel * iWeaponLevel * 900);
			}
            else if (iWeaponLevel < 70)
            {
                needIpoint = needIpoint + 500 + iWeaponLevel * iWeaponLevel * iWeaponLevel * 445;
            }
            else if (iWeaponLevel < 80)
            {
                needIpoint = needIpoint + 500 + iWeaponLevel * iWeaponLevel * iWeaponLevel * 750;
            }
            else if (iWeaponLevel < 89)
            {
                needIpoint = needIpoint + 500 + iWeaponLevel * iWeaponLevel * iWeaponLevel * 900;
            }
            else if (iWeaponLevel < 123)
            {
                needIpoint += 500L + (long)iWeaponLevel * iWeaponLevel * iWeaponLevel * 7000L;
            }
            else if(iWeaponLevel < 127)
            {
                needIpoint += 500L + (long)iWeaponLevel * iWeaponLevel * iWeaponLevel * 200000L;
            }else {
                needIpoint += 500L + (long)iWeaponLevel * iWeaponLevel * iWeaponLevel * 300000L;
				}
			
      Update_Ax_Info();
			// Shows the wear button for the new level and gives its panel and image the gradient
			// style, the same way LoadSetting treats owned axes.
			btn_wear = GameObject.Find("btn_wear" + iWeaponLevel.ToString());
			btn_wear.GetComponent<UISprite>().enabled = true;
			btn_wear.GetComponentInChildren<UILabel>().enabled = true;
			Weapon_Panel = GameObject.Find("Item" + iWeaponLevel.ToString());
			Weapon_Panel.GetComponent<UISprite>().applyGradient= true;
			
			Weapon_Image = GameObject.Find("Img" + iWeaponLevel.ToString());
			Weapon_Image.GetComponent<UISprite>().applyGradient = true;
		}
	}
	
	/// <summary>
	/// Shows the current axe level and the price of the next one in the store.
	/// </summary>
	void Update_Ax_Info()
	{
		string level_text = Localization.Get("G_Ax_Info_Label");
		string price_text = Localization.Get("G_Ax_Info_Price");

		next_label_1.text = level_text + iWeaponLevel;
		next_label_2.text = price_text + needIpoint.ToString("n0");
	}

    /// <summary>
    /// Copies the weapon choice from Player so Savefuc stores it, and refreshes the ice effect for
    /// the new choice.
    /// </summary>
    public void Update_Show_Weapon()
    {
        Show_Weapon = Player.Instance.Show_Weapon;
        Player.Instance.OnOff_ICE_Effect();
    }

    /// <summary>
    /// Opens the skill upgrade panel with fresh level and price labels; like the other open-buttons
    /// it opens nothing if a dialog is still marked open after btn_Exit.
    /// </summary>
    public void btn_Item()
	{
        FirebaseAnalytics.LogEvent("btn_upgrade");
		
		btn_Exit();
		if (newDialog == false)
		{
			if (AdManager.instance != null)
			{
				AdManager.instance.bannerView.Hide();
			}
			
			Update_Skill_Panel_Label();

            newDialog = true;
			BasePanel.SetActive(true);
			ItemPanel.SetActive(true);
		}
	}
	
	public void btn_Skill()
	{
        FirebaseAnalytics.LogEvent("btn_skill");
		
		btn_Exit();
		if (newDialog == false)
		{
			if(AdManager.instance != null) {
				AdManager.instance.bannerView.Hide();
			}
			newDialog = true;
			BasePanel.SetActive(true);
			SkillPanel.SetActive(true);
		}
	}
	
	public void btn_Achieve()
	{
        FirebaseAnalytics.LogEvent("btn_achieve");
		
		btn_Exit();
		if (newDialog == false)
		{
			if(AdManager.instance != null) {
				AdManager.instance.bannerView.Hide();
			}
			AchieveManager.Instance.Update_Achieve_Data();
			newDialog = true;
			BasePanel.SetActive(true);
			AchievePanel.SetActive(true);
			EffectManager.Instance.AchieveEffect.SetActive(false);
		}
	}

    /// <summary>
    /// Opens the free/shop panel. It first greys maxed saw and bill entries, then fills the
    /// hot-item label with a localized title plus the matching IAP_Manager.me.munit entry: the set
    /// package above axe level 50, otherwise the starter package, or the event package in layout 2.
    /// </summary>
    public void btn_Ad()
	{
        string starter_text = Localization.Get("G_Store_Hot_Item_Label_1");
        string event_text = Localization.Get("G_Store_Event_Package");

        FirebaseAnalytics.LogEvent("btn_free");

        btn_Exit();
		
		if (newDialog == false)
		{
			if(AdManager.instance != null) {
				AdManager.instance.bannerView.Hide();
			}

            if (iSaw_level == 9)
            {
                buy_InApp_Saw_Upgrade();
            }

            if (iHelper_ad_bill_level == 9)
            {
                buy_InApp_bill_Upgrade();
            }

            if (popup_state == 1)
			{
				if (iWeaponLevel > 50)
				{
					ChangeHotItem();
				}
				else
				{
                    hot_item_label.text = starter_text + IAP_Manager.me.munit[5] + "[-]";
                }
			}
			else if(popup_state == 2)
			{
                if (IAP_Manager.me == null)
                {
                    Debug.Log("■■로비씬부터 시작할 것■■");
                }
                hot_item_label.text = event_text + IAP_Manager.me.munit[11] + "[-]";
            }

            Update_Store_Panel_Label();

            newDialog = true;
			BasePanel.SetActive(true);
			AdPanel.SetActive(true);
		}
	}
	
	/// <summary>
	/// Marks a dialog as open, without going through btn_Exit first.
	/// </summary>
	public void btn_Check_Auto_Panel()
	{
        FirebaseAnalytics.LogEvent("check_auto");
        newDialog = true;
		
		BasePanel.SetActive(true);
		Check_Auto_Panel.SetActive(true);
	}

	public void btn_link_cafe()
	{
        FirebaseAnalytics.LogEvent("btn_link_cafe");
        Application.OpenURL("http://cafe.naver.com/brivevik");
	}

    /// <summary>
    /// Closes every dialog, list and panel this class opens, clears all their flags and shows the
    /// banner again. The ice effect is refreshed on every call, even when nothing was open.
    /// </summary>
    public void btn_Exit()
    {
        Player.Instance.OnOff_ICE_Effect();
        if (newDialog == true || active_bbong_list == true || active_auto_list == true || Helper_list == true || bOnPanel == true || active_Saw_Panel == true)
        {
            newDialog = false;
            BasePanel.SetActive(false);
            StorePanel.SetActive(false);
            SkillPanel.SetActive(false);
            ItemPanel.SetActive(false);
            AchievePanel.SetActive(false);
            AdPanel.SetActive(false);
            Check_Auto_Panel.SetActive(false);
            show_bbong_list(false);
            show_auto_list(false);
            active_bbong_list = false;
            active_auto_list = false;
            Helper_list = false;
            btn_helper_list(false);
            bOnPanel = false;
            active_Saw_Panel = false;
            Upgrade_Saw_Panel.SetActive(false);
            UIhelper_Panel.SetActive(false);
            HomePanel.SetActive(false);
            try
            {
                if (AdManager.instance != null)
                {
                    AdManager.instance.bannerView.Show();
                }
            }
            catch (Exception) { }

            In_Dungeon_Panel.SetActive(false);
        }		
	}

	public void Exit_enemy_reward()
	{
		enemy_reward_panel.SetActive(false);
	}
	
	public void Exit_ax_reward()
	{
		ax_reward_panel.SetActive(false);
	}
	
	/// <summary>
	/// Leaving the scene disables this object, which triggers the save in OnDisable.
	/// </summary>
	public void btn_Home()
	{
        FirebaseAnalytics.LogEvent("btn_back_lobby");

        SceneManager.LoadScene("LobbyScene");
	}

    /// <summary>
    /// Opens the confirm-to-lobby panel; the actual scene load happens in btn_Home.
    /// </summary>
    public void btn_Back_Lobby()
    {
        btn_Exit();

        if (newDialog == false)
        {
            newDialog = true;
            HomePanel.SetActive(true);
        }
    }


    /// <summary>
    /// Computes one hit's reward. Example with weapon 10, tree 4, muscle 2: base 3*10*10 = 300,
    /// level bonus (30/100)*20*4 = 24 gives 324, muscle bonus 3.24*2.5*2 = 16.2 truncated to 16
    /// gives 340, and a critical doubles it to 680.
    /// </summary>
    public void PointAdd()
	{
		DumpAddPoint = AddPoint * iWeaponLevel * iWeaponLevel;
		
		float level_bonus = (AddPoint * iWeaponLevel / 100f) * 20f * iEnemyLevel;
		
		DumpAddPoint += (int)level_bonus;
		
		muscle_bonus = (DumpAddPoint / 100f) * 2.5f * muscleLevel;
		
		DumpAddPoint += (int)muscle_bonus;

        // The dungeon value is taken before the critical roll, so it never includes the doubling.
        Dungeon_Damage = DumpAddPoint;

        Critical ();
		
		// While a boost runs every hit counts as a critical.
		if (bax_up == true) {
			bCretical = true;
		}
		
		if (bCretical == true) {
			DumpAddPoint *= 2;
		}
		
		iPoint = iPoint + DumpAddPoint;
		
		// Cap slightly below long.MaxValue (about 9.22e18).
		if (iPoint >= 9000000000000000000) {
			iPoint = 9000000000000000000;
		} 
		
		iHitCount = iHitCount + OneHit;
		
		// The tree check runs before the labels refresh, so a level-up on this hit already shows.
		EnemyLevel();
		WoodPoint();
	}
	
	/// <summary>
	/// Buys a critical level for critical_cost points and adds 2% critical chance. The price grows
	/// by 1400 times the new level: 500, then 1900, then 4700. The cap check after the purchase
	/// disables the button from level 25.
	/// </summary>
	public void btn_CreticalUp()
	{
		if (iPoint >= critical_cost) {
			
			critical_level ++;
		
            FirebaseAnalytics.LogEvent("btn_creticalup","slevel",critical_level);
			// Reaching the tracked tier reports it once and moves the tier up by 5.
			if (critical_level == GPGS_criticalLevel)
			{
				AdManager.instance.Admob_Hide_Banner();
				Check_GPGS_Load_critical(critical_level, false);
				GPGS_criticalLevel = GPGS_criticalLevel + 5;
			}
			Criticalpercent = Criticalpercent + 2;
			iPoint = iPoint - critical_cost;
			UiPointLabelObj.text = iPoint.ToString("n0");
			critical_cost = critical_cost + 1400 * (critical_level + 0);
		}
		if (critical_level >= 25)
		{
			btn_criticalup.applyGradient = true;
			btn_criticalup.GetComponent<UIButton>().enabled = false;
		}
		Update_Skill_Panel_Label();
	}
	
	/// <summary>
	/// Buys a muscle level, each adding 2.5% to hit rewards. The price grows by 500 + (L+7)*L*100
	/// for new level L: 500, then 1300, then 4100. This is the same step LoadState replays, because
	/// muscle_cost is not saved.
	/// </summary>
	public void btn_MusCleUp()
	{
		if (iPoint >= muscle_cost)
		{

			muscleLevel++;
            FirebaseAnalytics.LogEvent("btn_muscleup","slevel",muscleLevel);
			if(muscleLevel == GPGS_muscleLevel)
			{
				AdManager.instance.Admob_Hide_Banner();
				Check_GPGS_Load_muscle(muscleLevel, false);
				GPGS_muscleLevel = GPGS_muscleLevel + 10;
			}
			iPoint = iPoint - muscle_cost;
			UiPointLabelObj.text = iPoint.ToString("n0");
		   muscle_cost = muscle_cost + 500 + ((muscleLevel+7) * muscleLevel * 100);
		}
		if (muscleLevel >= 600f)
		{
			btn_MuscleUp.applyGradient = true;
			btn_MuscleUp.GetComponent<UIButton>().enabled = false;
			muscle_cost = 0;
		}
		Update_Skill_Panel_Label();
	}
	
	/// <summary>
	/// Buys an attack-speed level: 0.1 s faster swings pushed to Player at once. The price grows by
	/// 500 + L*10000 for new level L.
	/// </summary>
	public void btn_attack_speed_up()
	{
		
		if (iPoint >= asu_cost) {
			asulevel++;
            FirebaseAnalytics.LogEvent("btn_attack_speed_up", "slevel", asulevel);
            delayTimeUp = delayTimeUp + 0.1f;
			HitdelayTime = HitdelayTime - 0.1f;
			Player.Instance.Update_delayTime();
			iPoint = iPoint - asu_cost;
			UiPointLabelObj.text = iPoint.ToString("n0");
		   asu_cost = asu_cost + 500 + ((asulevel) * 10000);
		} 
		
		// The cap test is an exact match at 20, so the button disables on the purchase that
		// reaches 20.
		if (asulevel == 20) {
			btn_asu.applyGradient = true;
			btn_asu.GetComponent<UIButton>().enabled = false;
			asu_cost = 0;
		}
		Update_Skill_Panel_Label();
	}

	/// <summary>
	/// Buys a helper-time level, 0.5 s longer helpers each. The price grows by 500 + L*5500; at 540
	/// levels the bonus is 270 s and the values are pinned there.
	/// </summary>
	public void btn_HelperTimeUp()
	{
		
		if (iPoint >= htu_cost) {
			htulevel++;
            FirebaseAnalytics.LogEvent("btn_helpertimeup","slevel",htulevel);
			if(htulevel == GPGS_HTU_level)
			{
				AdManager.instance.Admob_Hide_Banner();
				Check_GPGS_Load_helper(htulevel, false);
				GPGS_HTU_level = GPGS_HTU_level + 10;
			}
			HelperUp = HelperUp + 0.5f;
			iPoint = iPoint - htu_cost;
			UiPointLabelObj.text = iPoint.ToString("n0");
			htu_cost = htu_cost + 500 + ((htulevel) * 5500);
		} 
		if (htulevel >= 540) {
			btn_htu.applyGradient = true;
			btn_htu.GetComponent<UIButton>().enabled = false;
			htulevel = 540;
			HelperUp = 270;
			htu_cost = 0;
		}
		Update_Skill_Panel_Label();
	}
	
	bool Critical()
	{
		// Random.Range with ints excludes the upper bound, so this rolls 0..99, and a roll below
		// Criticalpercent (2% per level) is a critical.
		int Critical_per = UnityEngine.Random.Range(0, 100);
		
		if (Critical_per < Criticalpercent) {
			bCretical = true;
		}
		
		return bCretical;
	}

	/// <summary>
	/// Runs the boost each frame. The cooldown fill grows by deltaTime / ax_up_end, so it reaches
	/// about 1 as the boost ends; a 60 s boost fills by 1/60 per second. At the end the fill resets
	/// and, with auto-reuse on, the same boost type is bought again.
	/// </summary>
	void ax_up()
	{
		ax_up_start += Time.deltaTime;
		BBong_Filter.fillAmount = BBong_Filter.fillAmount + (1 * Time.deltaTime / ax_up_end);
		
		if (ax_up_start > ax_up_end) {
			bax_up = false;
			ax_up_start = 0;
			BBong_Filter.fillAmount = 0;
			if (Auto_use_BBong == true)
			{
				if (BBong_Type == 1)
				{
					btn_bbong60();
				}
				if (BBong_Type == 2)
				{
					btn_bbong180();
				}
				if (BBong_Type == 3)
				{
					btn_bbong300();
				}
			}
		}
	}
	
	/// <summary>
	/// Boost button. With the list closed and no boost running it opens the list greyed and ungreys
	/// what the stock can pay for; during a boost it toggles auto-reuse instead; with the list open
	/// it closes it.
	/// </summary>
	public void btn_ax_up()
	{
    		if (active_bbong_list == false) {
    			
    			if (bax_up == false) {
    				
    				active_bbong_list = true;
    				show_bbong_list(true);
    				BBong60.GetComponent<UISprite>().applyGradient = true;
    				BBong180.GetComponent<UISprite>().applyGradient = true;
    				BBong300.GetComponent<UISprite>().applyGradient = true;
    				Update_BBong_Gradient();
    			} else {
    				
    				if (Auto_use_BBong == true) {
    					
    					Auto_use_BBong = false;
    					Auto_use_BBong_OnOff.spriteName = "skill_off";
    					Auto_use_BBong_Label_2.text = "[B3B3B3FF]AUTO";
    				} else if (Auto_use_BBong == false) {
    					
    					Auto_use_BBong = true;
    					Auto_use_BBong_OnOff.spriteName = "skill_on";
    					Auto_use_BBong_Label_2.text = "[00FF00FF]AUTO";
    				}
    					   
    			}
    			
    		} else {
    			
    			active_bbong_list = false;
    			show_bbong_list(false);
    			
    		}
	}
	
	public void show_bbong_list(bool flag) {
		BBong60.SetActive(flag);
		BBong180.SetActive(flag);
		BBong300.SetActive(flag);
	} 
	/// <summary>
	/// The three boost buttons give 60 s for 1 boost, 300 s for 5 and 900 s for 15; the method
	/// names do not match the durations.
	/// </summary>
	public void btn_bbong60() {
		BBong_Type = 1;
		use_BBong(BBong_Type, 60.0f, 1);
	}
	public void btn_bbong180() {
		BBong_Type = 2;
		use_BBong(BBong_Type, 300.0f, 5);
	}
	public void btn_bbong300() {
		BBong_Type = 3;
		use_BBong(BBong_Type, 900.0f, 15);
	}
	
	/// <summary>
	/// Spends boosts only when the stock is enough and no boost is running. When the stock is
	/// short, auto-reuse is switched off, which also ends the repeat chain started by ax_up.
	/// </summary>
	private void use_BBong(int Type, float endTime, int needBBong) {
		if (iBBong >= needBBong) {
    			if (bax_up == false) {
    				FirebaseAnalytics.LogEvent("btn_bbong_"+Type);
    				ax_up_end = endTime;
    				bax_up = true;
    				Increse_BBong_count();
    				iBBong = iBBong - needBBong;
    				show_bbong_list(false);
    				active_bbong_list = false;
    			}
			} else {
				Auto_use_BBong = false;
				Auto_use_BBong_OnOff.spriteName = "skill_off";
				Auto_use_BBong_Label_2.text = "[B3B3B3FF]AUTO";
			}
		BBongLabel.text = iBBong.ToString();
	}
	
	/// <summary>
	/// Auto-hit button, with the same three states as btn_ax_up; burningMode plays the role of the
	/// running flag.
	/// </summary>
	public void btn_auto() {
		
    		if (active_auto_list == false) {
    			
    			if (burningMode == false) {
    				
    				active_auto_list = true;
    				show_auto_list(true);
    				Auto10.GetComponent<UISprite>().applyGradient = true;
    				Auto60.GetComponent<UISprite>().applyGradient = true;
    				Auto300.GetComponent<UISprite>().applyGradient = true;
    				Update_Auto_Gradient();
    				
    			} else if (Auto_use_Auto == true) {
    				
    				Auto_use_Auto = false;
    				Auto_use_Auto_OnOff.spriteName = "skill_off";
    				Auto_use_Auto_Label_2.text = "[B3B3B3FF]AUTO";
    			} else if (Auto_use_Auto == false) {
    				
    				Auto_use_Auto = true;
    				Auto_use_Auto_OnOff.spriteName = "skill_on";
    				Auto_use_Auto_Label_2.text = "[00FF00FF]AUTO";
    			}
    			
    		} else if (active_auto_list == true) {  
    			
    				active_auto_list = false;
    				show_auto_list(false);
    		}
	}
	public void show_auto_list(bool flag) {
		Auto10.SetActive(flag);
		Auto60.SetActive(flag);
		Auto300.SetActive(flag);
	}
	/// <summary>
	/// The auto-hit options cost 1, 5 and 20 charges for 10, 60 and 300 seconds.
	/// </summary>
	public void btn_auto10() {
		Auto_Type = 1;
		use_Auto(Auto_Type, 10.0f, 1);
	}
	public void btn_auto60() {
		Auto_Type = 2;
		use_Auto(Auto_Type, 60.0f, 5);
	}
	public void btn_auto300() {
		Auto_Type = 3;
		use_Auto(Auto_Type, 300.0f, 20);
	}
	/// <summary>
	/// On success it hands the length to Player through bruningTimeEnd and sets burningMode; when
	/// the stock is short it only turns auto-reuse off.
	/// </summary>
	private void use_Auto(int Type, float endTime, int needAuto) {
		if (iAuto >= needAuto) {
			if (burningMode == false) {
				FirebaseAnalytics.LogEvent("btn_auto_"+Type);
				Player.Instance.bruningTimeEnd = endTime;
				burningMode = true;
				iAuto = iAuto - needAuto;
				show_auto_list(false);
				active_auto_list = false;
			}
		} else {
			Auto_use_Auto = false;
			Auto_use_Auto_OnOff.spriteName = "skill_off";
			Auto_use_Auto_Label_2.text = "[B3B3B3FF]AUTO";
		}
		AutoLabel.text = iAuto.ToString();
	}
	
	public void btn_helper_list(bool flag) {
		Helper1.SetActive(flag);
		Helper2.SetActive(flag);
		Helper3.SetActive(flag);
    }
	/// <summary>
	/// Helper button, with the same three states as the boost and auto buttons, keyed on
	/// bBirdHelper.
	/// </summary>
	public void btn_helper() {
		
    		if (Helper_list == false) {
    			
    			if (bBirdHelper == false) {
    				
    				Helper_list = true;
    				btn_helper_list(true);
    				Helper1.GetComponent<UISprite>().applyGradient = true;
    				Helper2.GetComponent<UISprite>().applyGradient = true;
    				Helper3.GetComponent<UISprite>().applyGradient = true;
    				Update_Helper_Gradient();
    				
    			} else {
    				
    				if (Auto_use_Helper == true) {
    					
    					Auto_use_Helper = false;
    					Auto_use_Helper_OnOff.spriteName = "skill_off";
    					Auto_use_Helper_Label_2.text = "[B3B3B3FF]AUTO";
    				} else if (Auto_use_Helper == false) {
    					
    					Auto_use_Helper = true;
    					Auto_use_Helper_OnOff.spriteName = "skill_on";
    					Auto_use_Helper_Label_2.text = "[00FF00FF]AUTO";
    				}
    					
    			}
    		} else if (Helper_list == true) {
    			
    				Helper_list = false;
    				btn_helper_list(false);
    		}
	}
	
		/// <summary>
		/// The three helper options cost 1, 2 and 4 helper calls; HelperType records the choice.
		/// </summary>
		public void btn_helper1() {
		
        		HelperType = 1;
        		use_Helper(HelperType, 1);
        	
        }
        public void btn_helper2() {
        		HelperType = 2;
        		use_Helper(HelperType, 2);
        	
        	
        }
        public void btn_helper3() {
        		HelperType = 3;
        		use_Helper(HelperType, 4);
    	}
        
    	/// <summary>
    	/// Spends helper calls and counts the use for achievements; a short stock turns auto-reuse
    	/// off. The helper's duration is handled outside this class.
    	/// </summary>
    	private void use_Helper(int Type, int needHelper) {
    				if (iHelper >= needHelper) {
    					if (bBirdHelper == false) {
    						FirebaseAnalytics.LogEvent("btn_helper_"+Type);
    						bBirdHelper = true;
    						Increse_Helper_count();
    						iHelper = iHelper - needHelper;
    						Helper_list = false;
    						btn_helper_list(false);
    					}
    					
    				} else {
    					Auto_use_Helper = false;
    					Auto_use_Helper_OnOff.spriteName = "skill_off";
    					Auto_use_Helper_Label_2.text = "[B3B3B3FF]AUTO";
    				}
    				HelperLabel.text = iHelper.ToString();
    	}
	
		/// <summary>
		/// Buys one boost for 1 premium currency and re-enables the boost button's collider. A full
		/// cooldown fill is cleared so the button looks ready.
		/// </summary>
		public void btn_buy_bbong()
    	{
		FirebaseAnalytics.LogEvent("btn_buy_bbong");

    		if (iSamPoint >= 1 ) {
    			BBong.GetComponent<BoxCollider>().enabled = true;
    			Decrease_iSam(1);
    			iBBong++;
    			if (BBong_Filter.fillAmount == 1) {
    				BBong_Filter.fillAmount = 0;
    			}
    			BBongLabel.text = iBBong.ToString();
    			
    		}
    	}

    	/// <summary>
    	/// Buys one auto-hit charge for 3 premium currency.
    	/// </summary>
    	public void btn_buy_auto()
    	{
		FirebaseAnalytics.LogEvent("btn_buy_auto");

    		if (iSamPoint >= 3 ) {
    			Auto.GetComponent<BoxCollider>().enabled = true;
    			Decrease_iSam(3);
    			iAuto++;
    			if (iAuto != 0) {
    				Auto_Filter.fillAmount = 0;
    			}
    			AutoLabel.text = iAuto.ToString();
    			
    		}
    	} 
    	
    	/// <summary>
    	/// Buys one helper call for 2 premium currency.
    	/// </summary>
    	public void btn_buy_helper()
    	{
		FirebaseAnalytics.LogEvent("btn_buy_helper");

    		if (iSamPoint >= 2) {
    			this.Helper.GetComponent<BoxCollider>().enabled = true;
    			Decrease_iSam(2);
    			iHelper++;
    			if (Helper_Filter.fillAmount == 1) {
    				Helper_Filter.fillAmount = 0;
    			}
    			HelperLabel.text = iHelper.ToString();
    			
    		}
    	}
	
	/// <summary>
	/// Writes the balances and the three stock counts to their labels; Start calls it once after
	/// loading.
	/// </summary>
	public void Update_Label()
	{
		UiPointLabelObj.text = iPoint.ToString("n0");
		UiDiaPontLabelObj.text = iSamPoint.ToString("n0");
		BBongLabel.text = iBBong.ToString();
		AutoLabel.text = iAuto.ToString();
		HelperLabel.text = iHelper.ToString();
	}

    /// <summary>
    /// Builds the four skill labels as level, effect and localized price. The muscle percentage is
    /// level * 2.5, the same factor PointAdd applies.
    /// </summary>
    private void Update_Skill_Panel_Label()
    {
        string cost_text = Localization.Get("G_Upgrade_Cost_Label");

        critical_up_label.text = "LV. " + critical_level + "  (+" + Criticalpercent + "%)"+"\n\n" + cost_text + critical_cost.ToString("n0");
        muscle_up_label.text = "LV. " + muscleLevel + "  (+" + (muscleLevel * 2.5f) + "%)" + "\n\n" + cost_text + muscle_cost.ToString("n0");
        attack_speed_up_label.text = "LV. " + asulevel + "  (-" + delayTimeUp + "''" + ")" + "\n\n" + cost_text   + asu_cost.ToString("n0");
        helper_time_up_label.text = "LV. " + htulevel + "  (+" + (HelperUp) + "''" + ")" + "\n\n"  + cost_text      + htu_cost.ToString("n0");
    }

    /// <summary>
    /// Store labels are a localized title plus an IAP_Manager.me.munit entry. The indices match the
    /// RequestBuyItem calls: 0 to 4 currency packs, 5 starter, 6 saw, 7 bill, 8 set and 11 event.
    /// IAP_Manager.me must exist.
    /// </summary>
    private void Update_Store_Panel_Label()
    {
        string dia_500_text = Localization.Get("G_Store_Sansam_Item_1");
        string dia_800_text = Localization.Get("G_Store_Sansam_Item_2");
        string dia_1500_text = Localization.Get("G_Store_Sansam_Item_3");
        string dia_5000_text = Localization.Get("G_Store_Sansam_Item_4");
        string dia_8000_text = Localization.Get("G_Store_Sansam_Item_5");

        string saw_text = Localization.Get("G_Store_Upgrade_Saw");
        string bill_text = Localization.Get("G_Store_Upgrade_Bill");

        string starter_text = Localization.Get("G_Store_Package_Starter");
        string set_text = Localization.Get("G_Store_Package_Set");

        string event_text = Localization.Get("G_Store_Event_Package");

        item0_label.text = dia_500_text + IAP_Manager.me.munit[0] + "[-]";
        item1_label.text = dia_800_text + IAP_Manager.me.munit[1] + "[-]";
        item2_label.text = dia_1500_text + IAP_Manager.me.munit[2] + "[-]";
        item3_label.text = dia_5000_text + IAP_Manager.me.munit[3] + "[-]";
        item4_label.text = dia_8000_text + IAP_Manager.me.munit[4] + "[-]";
        item6_label.text = saw_text + IAP_Manager.me.munit[6] + "[-]";
        item7_label.text = bill_text + IAP_Manager.me.munit[7] + "[-]";
        item8_label.text = starter_text + IAP_Manager.me.munit[5] + "[-]";
        if (popup_state == 1)
        {
            item9_label.text = set_text + IAP_Manager.me.munit[8] + "[-]";
        }
        if (popup_state == 2)
        {
            item10_label.text = event_text + IAP_Manager.me.munit[11] + "[-]";
        }
    }

    /// <summary>
    /// The bill panel shows level + 1 and the stack against the current row's need; for example
    /// level 0 with stack 4 shows "Lv. 1", "4 / 10" and a bar at 0.4. At level 9 the next-level
    /// line is blank and the bar is full.
    /// </summary>
    private void Update_Upgrade_bill_Panel_Label()
    {
        string now_hits_text = Localization.Get("G_Now_Hit_Count_Label");
        string hits_text = Localization.Get("G_Hit_Count_Label");
        string duration_text = Localization.Get("G_Duration_Label");

        pre_bill_lv.text = "Lv. " + (iHelper_ad_bill_level+1).ToString();
        bar_bill_info.text = iHelper_ad_bill_Stack.ToString() + " / " + Helper_Ad_array[iHelper_ad_bill_level, 1].ToString();
        info_bill_1.text = now_hits_text + Helper_Ad_array[iHelper_ad_bill_level, 0].ToString() + " / " + duration_text + Helper_Ad_array[iHelper_ad_bill_level, 2].ToString() + "''";

        if (iHelper_ad_bill_level <9)
        {
            info_bill_2.text = "Lv." + (iHelper_ad_bill_level + 2) .ToString() + " : " + hits_text + Helper_Ad_array[iHelper_ad_bill_level+1,0].ToString() + " / " + duration_text + Helper_Ad_array[iHelper_ad_bill_level+1,2].ToString() + "''";
            bill_bar.value = (float)iHelper_ad_bill_Stack / Helper_Ad_array[iHelper_ad_bill_level, 1];
        }
        else
        {
            info_bill_2.text = " ";
            bill_bar.value = 1;
        }

    }

    /// <summary>
    /// Same layout as the bill panel, read from Upgrade_Saw_Array.
    /// </summary>
    private void Update_Upgrade_Saw_Panel_Label()
    {
        string now_hits_text = Localization.Get("G_Now_Hit_Count_Label");
        string hits_text = Localization.Get("G_Hit_Count_Label");
        string duration_text = Localization.Get("G_Duration_Label");

        pre_Saw_lv.text = "Lv. " + (iSaw_level+1).ToString();
        bar_Saw_info.text = iSaw_Stack.ToString() + " / " + Upgrade_Saw_Array[iSaw_level, 1].ToString();
        info_Saw_1.text = now_hits_text + Upgrade_Saw_Array[iSaw_level, 0].ToString() + " / " + duration_text + Upgrade_Saw_Array[iSaw_level, 2].ToString() + "''";
        if (iSaw_level < 9)
        {
            info_Saw_2.text = "Lv." + (iSaw_level + 2).ToString() + " : " + hits_text + Upgrade_Saw_Array[iSaw_level + 1, 0].ToString() + " / " + duration_text + Upgrade_Saw_Array[iSaw_level + 1, 2].ToString() + "''";
            Upgrade_Saw_bar.value = (float)iSaw_Stack / Upgrade_Saw_Array[iSaw_level, 1];
        }
        else
        {
            info_Saw_2.text = " ";
            Upgrade_Saw_bar.value = 1;
        }
    }

    /// <summary>
    /// Ungreys each option the stock can pay for; the thresholds 1, 5 and 15 are the costs in
    /// use_BBong.
    /// </summary>
    private void Update_BBong_Gradient () {
    	if (iBBong >= 1) {
    		BBong60.GetComponent<UISprite>().applyGradient = false;
    	}
    	if (iBBong >= 5) {
    		BBong180.GetComponent<UISprite>().applyGradient = false;
    	}
    	if (iBBong >= 15) {
    		BBong300.GetComponent<UISprite>().applyGradient = false;
    	}
    }
    	
    /// <summary>
    /// Thresholds 1, 5 and 20 are the costs in use_Auto.
    /// </summary>
    private void Update_Auto_Gradient () {
    	if (iAuto >= 1) {
    		Auto10.GetComponent<UISprite>().applyGradient = false;
    	} 
    	if (iAuto >= 5) {
    		Auto60.GetComponent<UISprite>().applyGradient = false;
    	}
    	if (iAuto >= 20) {
    		Auto300.GetComponent<UISprite>().applyGradient = false;
    	}
    }
    	
    /// <summary>
    /// Thresholds 1, 2 and 4 are the costs in use_Helper.
    /// </summary>
    private void Update_Helper_Gradient () {
    	if (iHelper >= 1) {
    		Helper1.GetComponent<UISprite>().applyGradient = false;
    	}
    	if (iHelper >= 2) {
    		Helper2.GetComponent<UISprite>().applyGradient = false;
    	}
    	if (iHelper >= 4) {
    		Helper3.GetComponent<UISprite>().applyGradient = false;
    	}
    	
    }
	
	/// <summary>
	/// Invoked 0.3 s after the first Escape release; it closes the double-press window.
	/// </summary>
	private void disable_DoubleClick(){
		exitCountValue=0;
	}

	/// <summary>
	/// Counts a boost use; an exact match with the tracked tier reports it, and
	/// Check_GPGS_Load_bbong moves the tier forward.
	/// </summary>
	void Increse_BBong_count()
	{
		BBong_count ++;
		if(BBong_count == GPGS_BBong)
		{
			AdManager.instance.Admob_Hide_Banner();
			Check_GPGS_Load_bbong(BBong_count, false);
		}
	}

	void Increse_Helper_count()
	{
		Helper_count ++;
		if(Helper_count == GPGS_Helper)
		{
			AdManager.instance.Admob_Hide_Banner();
			Check_GPGS_Load_helper_call(Helper_count, false);
		}
	}

	/// <summary>
	/// Adds premium currency and refreshes its label. Reaching the tracked amount reports
	/// achievement_4 at the current progress and moves both values up one step: with the defaults,
	/// 10 reports 20 and 20 reports 40. Each call advances one step, however many thresholds a
	/// large gain passes.
	/// </summary>
	public void Increse_iSam (int count)
	{
		iSamPoint = iSamPoint + count;
		UiDiaPontLabelObj.text = iSamPoint.ToString("n0");
		if (iSamPoint >= GPGS_iSam) {
			AdManager.instance.Admob_Hide_Banner();
			Social.ReportProgress(GPGSIds.achievement_4, GPGS_iSam_progress, null);
			GPGS_iSam = GPGS_iSam + 10;
			GPGS_iSam_progress = GPGS_iSam_progress + 20;
	}

	}
	/// <summary>
	/// Does not check the balance itself; every caller checks iSamPoint first.
	/// </summary>
	public void Decrease_iSam (int count)
	{
		iSamPoint = iSamPoint - count;
		UiDiaPontLabelObj.text = iSamPoint.ToString("n0");
	}


	/// <summary>
	/// Opens the saw panel when it is closed and no cooldown runs; otherwise it closes it and
	/// clears the dialogs.
	/// </summary>
	public void Set_Upgrade_Saw()
    {
        FirebaseAnalytics.LogEvent("btn_upgrade_saw");

        if (active_Saw_Panel == false && bactive_Upgrade_Saw == false)
        {
            btn_Exit();
            if (AdManager.instance != null)
            {
                AdManager.instance.bannerView.Hide();
            }

            Update_Upgrade_Saw_Panel_Label();
            newDialog = true;
            active_Saw_Panel = true;
            BasePanel.SetActive(true);
            Upgrade_Saw_Panel.SetActive(true);
        }
        else
        {
            active_Saw_Panel = false;
            BasePanel.SetActive(false);
            Upgrade_Saw_Panel.SetActive(false);
            btn_Exit();
        }
    }

    /// <summary>
    /// True when the stack has reached the current row's need. The log uses level + 2 because the
    /// panel shows level + 1 and this is the next one.
    /// </summary>
    public bool Saw_Stack()
    {
        if (iSaw_Stack >= Upgrade_Saw_Array[iSaw_level, 1])
        {

            FirebaseAnalytics.LogEvent("saw_level_up","slevel",(iSaw_level+2).ToString());
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Cooldown fill is elapsed time over the row's seconds; at level 2 it takes 180 s. At the end
    /// the timer and fill reset and the flag drops, which lets the panel open again.
    /// </summary>
    public void Upgrade_Saw_CoolTime()
    {
        fUpgrade_Saw_start_time += Time.deltaTime;
        Upgrade_Saw_Filter.fillAmount = fUpgrade_Saw_start_time / Upgrade_Saw_Array[iSaw_level, 2];

        if (fUpgrade_Saw_start_time >= Upgrade_Saw_Array[iSaw_level, 2])
        {
            fUpgrade_Saw_start_time = 0;
            Upgrade_Saw_Filter.fillAmount = 0;
            bactive_Upgrade_Saw = false;
        }
    }

    /// <summary>
    /// Each purchase costs 5 premium currency, adds one stack below level 9, levels up at the row's
    /// need and starts the cooldown. At level 0, ten purchases reach level 1. Reaching 9 greys the
    /// in-app saw entry.
    /// </summary>
    public void btn_Upgrade_Saw_Sansam()
    {
        if (iSamPoint >= 5)
        {
            FirebaseAnalytics.LogEvent("btn_saw_up_sansam");
            btn_Exit();
            Decrease_iSam(5);
            if (iSaw_level < 9)
            {
                iSaw_Stack++;

                if (Saw_Stack() == true)
                {
                    iSaw_Stack = 0;
                    iSaw_level++;

                    if (iSaw_level == 9)
                    {
                        buy_InApp_Saw_Upgrade();
                    }
                }
            }
            bactive_Upgrade_Saw = true;
        }

    }

    /// <summary>
    /// Bill version of Set_Upgrade_Saw: it opens when closed and idle, otherwise closes.
    /// </summary>
    public void btn_game_helper_bill_up()
    {
        FirebaseAnalytics.LogEvent("btn_helper_ad");
        if (bOnPanel == false && bHelper_ad_bill == false)
        {
            btn_Exit();
            if (AdManager.instance != null)
            {
                AdManager.instance.bannerView.Hide();
            }

            Update_Upgrade_bill_Panel_Label();
            newDialog = true;
            BasePanel.SetActive(true);
            UIhelper_Panel.SetActive(true);
            bOnPanel = true;
        }
        else
        {
            BasePanel.SetActive(false);
            UIhelper_Panel.SetActive(false);
            bOnPanel = false;
            btn_Exit();
        }
    }

    /// <summary>
    /// Bill version of Saw_Stack, checking Helper_Ad_array's need for the current level.
    /// </summary>
    public bool Helper_ad()
    {
        if (iHelper_ad_bill_Stack >= Helper_Ad_array[iHelper_ad_bill_level, 1])
        {
            FirebaseAnalytics.LogEvent("bill_level_up","slevel",(iHelper_ad_bill_level+2).ToString());
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Bill version of Upgrade_Saw_CoolTime, driven by column 2 of Helper_Ad_array.
    /// </summary>
    public void Helper_billup_Timmer()
    {
        fHelper_ad_bill_start_time += Time.deltaTime;
        Upgrade_Bill_Filter.fillAmount = fHelper_ad_bill_start_time / Helper_Ad_array[iHelper_ad_bill_level, 2];

        if (fHelper_ad_bill_start_time >= Helper_Ad_array[iHelper_ad_bill_level, 2])
        {
            fHelper_ad_bill_start_time = 0;
            Upgrade_Bill_Filter.fillAmount = 0;
            bHelper_ad_bill = false;
        }

    }

    /// <summary>
    /// Bill version of btn_Upgrade_Saw_Sansam; here the level-up check sits after the purchase
    /// block and acts only once the stack has reached the row's need.
    /// </summary>
    public void btn_helper_billup_sansam()
    {
        if (iSamPoint >= 5)
        {
            FirebaseAnalytics.LogEvent("btn_billup_sansam");
            btn_Exit();
            Decrease_iSam(5);
            if (iHelper_ad_bill_level < 9)
            {
                iHelper_ad_bill_Stack++;
            }
            bHelper_ad_bill = true;
        }

        if (iHelper_ad_bill_level < 9)
        {
            if (Helper_ad() == true)
            {
                iHelper_ad_bill_Stack = 0;
                iHelper_ad_bill_level++;

                if (iHelper_ad_bill_level == 9)
                {
                    buy_InApp_bill_Upgrade();
                }
            }
        }
    }

    /// <summary>
    /// Counts a watched rewarded ad; an exact tier match reports it and moves GPGS_ShowAd forward.
    /// </summary>
    public void Increse_ShowAd_count()
    {
        ShowAd_count++;
        if (ShowAd_count == GPGS_ShowAd)
        {
            AdManager.instance.Admob_Hide_Banner();
            Check_GPGS_Load_showad(ShowAd_count, false);
        }
    }

    /// <summary>
    /// Prepares the tree reward. Up to level 5 it is 3; above that it is 3 + (level-1)/5, so level
    /// 6 gives 4, level 11 gives 5 and level 23 gives 7. The ad option shows five times that.
    /// </summary>
    public void Enemy_Level_Up ()
	{
        string reached_text = Localization.Get("G_Reward_Arrival_Tree");
        string tree_text = Localization.Get("G_Reward_Tree");
        int pre_reward_value = enemy_reward_value;

        if (iEnemyLevel <= 5)
        {
            enemy_reward_value = 3;
        }
        else
        {
            enemy_reward_value = 3 + (((int)iEnemyLevel -1) / 5);
        }

        enemy_level_up = true;
		enemy_just_label.text = "x " + enemy_reward_value.ToString();
        enemy_showad_label.text = "x " + (enemy_reward_value * 5);

        // If the previous reward panel is still open, its reward (pre_reward_value) is paid now,
        // before the new one replaces it.
        if (enemy_reward_panel.activeSelf == true)
        {
            Increse_iSam(pre_reward_value);
            enemy_reward_panel.SetActive(true);
        }
        else
        {
            enemy_reward_panel.SetActive(true);
        }

        enemy_Info_label.text = tree_text + iEnemyLevel.ToString() + reached_text; 
	}
	/// <summary>
	/// Opens the axe reward panel for the level just bought; Just_reward pays 3 for it.
	/// </summary>
	public void Ax_Level_Up () {
        string reached_text = Localization.Get("G_Reward_Arrival_Ax");
        string axe_text = Localization.Get("G_Reward_Axe");

        ax_level_up = true;
		ax_reward_panel.SetActive(true);
		ax_Info_label.text = axe_text + iWeaponLevel.ToString() + reached_text;
	}
	/// <summary>
	/// Pays the pending tree reward if there is one, otherwise the axe reward, and closes that
	/// panel.
	/// </summary>
	public void Just_reward () {
		if (enemy_level_up == true) {
			enemy_level_up = false;
            enemy_reward_panel.SetActive(false);
            Increse_iSam (enemy_reward_value);
			Exit_enemy_reward();
		} else if (ax_level_up == true) {
			ax_level_up = false;
			ax_reward_panel.SetActive(false);
			Increse_iSam (3);
			Exit_ax_reward();
		}
	}

    /// <summary>
    /// Store buttons pass fixed product indices to IAP_Manager: 0 to 4 for the currency packs, 5
    /// starter, 6 saw, 7 bill, 8 set, 9 and 10 tickets, 11 event package.
    /// </summary>
    public void shop_sam_3300()
    {
        IAP_Manager.RequestBuyItem(0);
    }
    public void shop_sam_5500()
    {
        IAP_Manager.RequestBuyItem(1);
    }
    public void shop_sam_9900()
    {
        IAP_Manager.RequestBuyItem(2);
    }
    public void shop_sam_33000()
    {
        IAP_Manager.RequestBuyItem(3);
    }
    public void shop_sam_55000()
    {
        IAP_Manager.RequestBuyItem(4);
    }
    public void shop_sam_starter_package()
    {
        IAP_Manager.RequestBuyItem(5);
    }

    /// <summary>
    /// Only acts when the pressed button is the notice's own buy button; the flag lets the purchase
    /// handling tell a notice purchase from a store one.
    /// </summary>
    public void Buy_Starter_Package_InNotice()
    {
        if (UIButton.current.name.Equals("buy_InApp_InNotice"))
        {
            Buy_Starter_InNotice = true;

            IAP_Manager.RequestBuyItem(5);
        }
    }

    public void shop_saw_package()
    {
        IAP_Manager.RequestBuyItem(6);
    }
    public void shop_bill_up_package()
    {
        IAP_Manager.RequestBuyItem(7);
    }
    public void shop_set_package()
    {
        IAP_Manager.RequestBuyItem(8);
    }

    /// <summary>
    /// Same check for the set-package notice button.
    /// </summary>
    public void Buy_Set_Package_InNotice()
    {
        if (UIButton.current.name.Equals("buy_InApp_InNotice_2"))
        {
            Buy_Set_Pack_InNotice = true;
            IAP_Manager.RequestBuyItem(8);
        }
    }

    /// <summary>
    /// Buys whichever package the hot-item slot currently offers.
    /// </summary>
    public void hotItem_Button()
	{
		if (hot_Item_flag == 0)
		{
			IAP_Manager.RequestBuyItem(5);
		}
		else if (hot_Item_flag == 1)
		{
			IAP_Manager.RequestBuyItem(8);
		}
    }

    public void shop_ticket_1()
    {
        IAP_Manager.RequestBuyItem(9);
    }

    public void shop_ticket_2()
    {
        IAP_Manager.RequestBuyItem(10);
    }
    public void shop_spc_4()
    {
        IAP_Manager.RequestBuyItem(11);
    }
    /// <summary>
    /// Same check for the event notice button.
    /// </summary>
    public void Buy_Event_Package_InNotice()
    {
        if (UIButton.current.name.Equals("buy_event_InNotice"))
        {
            Buy_Event_Item_InNotice = true;

            IAP_Manager.RequestBuyItem(11);
        }
    }


    /// <summary>
    /// Greys the set package in the store. It also greys the saw and bill entries, so owning the
    /// set makes both in-app upgrades unavailable.
    /// </summary>
    public void buy_once_full_package()
    {
        full_package_panel_inStore.applyGradient = true;
        full_package_Image_inStore.applyGradient = true;
        full_package_Button_inStore.GetComponent<UISprite>().applyGradient = true;
        full_package_Button_inStore.GetComponent<UIButton>().enabled = false;
        already_buy_set_package_inStore.SetActive(true);
        buy_InApp_Saw_Upgrade();
        buy_InApp_bill_Upgrade();

        if (hot_Item_flag == 1)
        {
            Gradient_InApp_hotItem(true);
            
        }

    }
    /// <summary>
    /// Greys and disables the saw in-app entry; used when it is bought, when the saw reaches level
    /// 9 and by the set package.
    /// </summary>
    public void buy_InApp_Saw_Upgrade()
    {
        saw_upgrade_panel.applyGradient = true;
        saw_upgrade_Image.applyGradient = true;
        saw_upgrade_button.GetComponent<UISprite>().applyGradient = true;
        saw_upgrade_button.GetComponent<UIButton>().enabled = false;
    }

    public void buy_InApp_bill_Upgrade()
    {
        bill_upgrade_panel.applyGradient = true;
        bill_upgrade_Image.applyGradient = true;
        bill_upgrade_button.GetComponent<UISprite>().applyGradient = true;
        bill_upgrade_button.GetComponent<UIButton>().enabled = false;
    }

    /// <summary>
    /// Greys the starter package; in layout 1 the hot-item slot is greyed too while it is offering
    /// the starter.
    /// </summary>
    public void buy_once_starter_package()
    {
        starter_package_panel.applyGradient = true;
        starter_package_Image.applyGradient = true;
        starter_package_Button.GetComponent<UISprite>().applyGradient = true;
        starter_package_Button.GetComponent<UIButton>().enabled = false;
        already_buy_starter_package.SetActive(true);

        if (popup_state == 1 && hot_Item_flag == 0)
        {
            Gradient_InApp_hotItem(true);
            
        }
    }

    /// <summary>
    /// Switches the hot-item slot to the set package and greys or ungreys it according to whether
    /// the set is owned.
    /// </summary>
    public void ChangeHotItem()
    {
        string set_text = Localization.Get("G_Store_Hot_Item_Label_2");

        full_package_Image.spriteName = "package";
        hot_item_label.text = set_text + IAP_Manager.me.munit[8] + "[-]";
        hot_Item_flag = 1;
        if (buy_once_IAP_full_package == 0)
        {
            Gradient_InApp_hotItem(false);
        }
        else
        {
            Gradient_InApp_hotItem(true);
        }
    }

    /// <summary>
    /// Turns the hot-item slot's bought look on or off: gradient, disabled button and the
    /// already-bought badge.
    /// </summary>
    public void Gradient_InApp_hotItem(bool bActive)
    {
        if (bActive == true)
        {
            full_package_panel.applyGradient = true;
            full_package_Image.applyGradient = true;
            full_package_button.GetComponent<UISprite>().applyGradient = true;
            full_package_button.GetComponent<UIButton>().enabled = false;
            already_buy_set_package.SetActive(true);
			hot_label_Image.applyGradient = true;
        }
        else
        {
            full_package_panel.applyGradient = false;
            full_package_Image.applyGradient = false;
            full_package_button.GetComponent<UISprite>().applyGradient = false;
            full_package_button.GetComponent<UIButton>().enabled = true;
            already_buy_set_package.SetActive(false);
			hot_label_Image.applyGradient = false;
        }
    }

    public void btn_coupon()
	{
		CouponPanel.SetActive( true );
	}

	public void btn_coupon_eixt()
	{
		CouponPanel.SetActive( false );
	}

	/// <summary>
	/// Looks for an exact match among the seven codes; a match pays out and returns. Otherwise the
	/// loop ends with i at 7 and the invalid message is shown.
	/// </summary>
	public void btn_Coupon_OK()
	{
        string invalid_text = Localization.Get("G_Coupon_Result_0");

		int i = 0;
		
		for (i = 0; i < 7; i++)
		{
			if( coupon[i] == coupon_input.value ) {
				Coupon_reward(i);
				CouponPanel.SetActive( false );
				return;					
			}
		}

		if (i == 7)
		{
			coupon_list.text = invalid_text;
			CouponPanel.SetActive( false );
			coupon_info_panel.SetActive( true );
		}
	}

	/// <summary>
	/// Coupons 0 to 3 give 50 currency and 4 to 6 give 100; each pays once, checked by its
	/// character in coupon_switch. A redeemed one shows the used message instead.
	/// </summary>
	public void Coupon_reward(int i)
	{
        string category_text = Localization.Get("G_Store_Kategorie_1");
        string used_text = Localization.Get("G_Coupon_Result_x");

		switch(i)
		{
		case 0 :  case 1 :  case 2 : case 3:
			if (coupon_switch[i] == '0')
			{
				Increse_iSam(50);
				coupon_list.text = category_text + " + 50";
				coupon_check(i);
                FirebaseAnalytics.LogEvent("coupon_use");
            }
			else
			{
				coupon_list.text = used_text;
			}
			break;
		case 4 : case 5 : case 6 :
			if (coupon_switch[i] == '0')
			{
				Increse_iSam(100);
				coupon_list.text = category_text + " + 100";
				coupon_check(i);
                FirebaseAnalytics.LogEvent("coupon_use");
            }
			else
			{
				coupon_list.text = used_text;
			}
			break;
		}
		
		coupon_info_panel.SetActive( true );
	}
	
	/// <summary>
	/// Scratch pieces for coupon_check; they are cleared after each use so an empty head or tail
	/// carries nothing over.
	/// </summary>
	string switch_head = string.Empty;
	string switch_tail = string.Empty;
	/// <summary>
	/// Sets coupon i to '1' by joining the part before it, "1" and the part after it. For example
	/// "0000000" with i = 2 gives "00" + "1" + "0000" = "0010000"; i = 0 has no head and i = 6 has
	/// no tail.
	/// </summary>
	public void coupon_check(int i)
	{

		if (i != 0) {
			switch_head = coupon_switch.Substring(0,i);
		}
	
		if (i != 6) {
		switch_tail = coupon_switch.Substring(i+1);
	}
		
		coupon_switch = switch_head+"1"+switch_tail;

        switch_head = string.Empty;
        switch_tail = string.Empty;
	}

	public void coupon_info_exit()
	{
		coupon_info_panel.SetActive( false );
	}

    /// <summary>
    /// Opens the dungeon panel, available above axe level 63. When xNetworkTime reports an updated
    /// date the free tickets refill to 2. The panel then shows the tickets, the current weapon and
    /// its damage, and the bought ticket count.
    /// </summary>
    public void Panel_on()
    {
        if (iWeaponLevel > 63)
        {
            if (AdManager.instance != null)
            {
                AdManager.instance.bannerView.Hide();
            }

            bool check_time = xNetworkTime.isDateUpdated();

            if (check_time)
            {
                Ticket_Count = 2;
            }


            // Free tickets are shown by dimming their images to half alpha when used.
            switch (Ticket_Count)
            {
                case 2:
                    coupon_Image_2.color = new Color(1, 1, 1, 1);
                    coupon_Image_1.color = new Color(1, 1, 1, 1);
                    break;
                case 1:
                    coupon_Image_2.color = new Color(1, 1, 1, 0.5f);
                    break;
                case 0:
                    coupon_Image_2.color = new Color(1, 1, 1, 0.5f);
                    coupon_Image_1.color = new Color(1, 1, 1, 0.5f);
                    break;
            }
            string axe_text = Localization.Get("G_DG_Info_1");
            string damage_text = Localization.Get("G_DG_Info_2");
            string info_text = Localization.Get("G_DG_Info_3");
            string bought_text = Localization.Get("G_DG_Purchased_Ticket");
            string weapon_text = Localization.Get("Weapon_" + Player.Instance.Show_Weapon);


            Purchased_Ticket.text = bought_text;
            Dungeon_Damage_Check();
            btn_Exit();
            In_Dungeon_Panel.SetActive(true);

            newDialog = true;

            Ax_Image.spriteName = "item" + Player.Instance.Show_Weapon;
            In_Dungeon_Label.text = axe_text + "[FFFFFFFF]" + weapon_text + "[-]" + "\n" + damage_text + "[FFFFFFFF]" + Dungeon_Damage.ToString("n0") + "[-]" + "\n\n" + info_text;
            Ticket_Count_Label.text = Buy_Ticket_Count.ToString();
        }
    }

    /// <summary>
    /// Enters the dungeon, using a free ticket before a bought one, and saves both counts right
    /// away rather than waiting for the autosave.
    /// </summary>
    public void btn_In_Dungeon()
    {
        if (iWeaponLevel > 63)
        {
            if (Ticket_Count > 0 || Buy_Ticket_Count > 0)
            {
                if (Ticket_Count > 0)
                {
                    Ticket_Count -= 1;
                }
                else if(Buy_Ticket_Count > 0)
                {
                    Buy_Ticket_Count -= 1;
                }
                DungeonManager.Instance.In_Dungeon();
                PlayerPrefs.SetInt("Ticket_Count", Ticket_Count);
                PlayerPrefs.SetInt("Buy_Ticket_Count", Buy_Ticket_Count);
                FirebaseAnalytics.LogEvent("dungeon_start");
            }
        }
    }

    /// <summary>
    /// Starts a rewarded ad only when a ticket is available; its result is handled outside this
    /// class.
    /// </summary>
    public void btn_In_Ad_Dungeon()
    {
        if (iWeaponLevel > 63)
        {
            if (Ticket_Count > 0 || Buy_Ticket_Count > 0)
            {
                AdManager.instance.RewardviewAdshow();
            }
        }
    }

    /// <summary>
    /// Fills the two ticket offers with localized text and the prices from munit indices 9 and 10,
    /// then shows the panel.
    /// </summary>
    public void Set_Buy_Ticket_Panel()
    {
        string five_text = Localization.Get("G_Ticket_Item_1");
        string ten_text = Localization.Get("G_Ticket_Item_2");

        Ticket_Info_1.text = five_text + IAP_Manager.me.munit[9];
        Ticket_Info_2.text = ten_text + IAP_Manager.me.munit[10];

        Buy_Ticket_Panel.SetActive(true);
    }

    /// <summary>
    /// Refreshes the bought-ticket count on close, since a purchase may have changed it.
    /// </summary>
    public void Close_Buy_Ticket_Panel()
    {
        Buy_Ticket_Panel.SetActive(false);
        Ticket_Count_Label.text = Buy_Ticket_Count.ToString();
    }

    /// <summary>
    /// Same formula as PointAdd without the critical, so the dungeon panel can show the hit value
    /// without landing a hit.
    /// </summary>
    public void Dungeon_Damage_Check()
    {
        Dungeon_Damage = AddPoint * iWeaponLevel * iWeaponLevel;

        float level_bonus = (AddPoint * iWeaponLevel / 100f) * 20f * iEnemyLevel;

        Dungeon_Damage += (int)level_bonus;

        muscle_bonus = (Dungeon_Damage / 100f) * 2.5f * muscleLevel;

        Dungeon_Damage += (int)muscle_bonus;
    }

    /// <summary>
    /// Closing a notice with hide-for-today checked stores today's date, so ShowOrHide_InApp_Notice
    /// keeps it hidden until the date passes.
    /// </summary>
    public void Close_InApp_2()
    {
        InApp_Notice_Panel_2.SetActive(false);
        State_Show_Notice = false;
        if (bShowOrHide_InApp_Notice == 1)
        {
            btn_Hide_InApp_Notice();
        }
    }

    public void Close_InApp_1()
    {
        InApp_Notice_Panel.SetActive(false);
        State_Show_Notice = false;
        if (bShowOrHide_InApp_Notice == 1)
        {
            btn_Hide_InApp_Notice();
        }
    }

    public void Show_InApp_Event()
    {
        InApp_Event_Notice_Panel.SetActive(true);
        State_Show_Notice = true;
    }

    public void Close_InApp_Event()
    {
        InApp_Event_Notice_Panel.SetActive(false);
        State_Show_Notice = false;
        if (bShowOrHide_InApp_Notice == 1)
        {
            btn_Hide_InApp_Notice();
        }
    }

	/// <summary>
	/// Opens the event-axe panel after closing other dialogs.
	/// </summary>
	public void Open_Get_Ax()
	{
        btn_Exit();
        Get_Ax_Panel.SetActive(true);
	}

	/// <summary>
	/// Equips the event axe, which is weapon -2, then refreshes the ice effect and both weapon
	/// images.
	/// </summary>
	public void Close_Get_Ax()
	{
		Get_Ax_Panel.SetActive(false);
		Player.Instance.Show_Weapon = -2;
		Update_Show_Weapon();
		Player.Instance.WeaponChange();
        Player.Instance.Set_Weapon_Image_Idle();
        Player.Instance.Set_Weapon_Image_Hit();
    }

    public GameObject In_Dungeon_Panel;
    public UILabel In_Dungeon_Label;
    public UILabel Ticket_Count_Label;

    public UISprite Ax_Image;
    public UISprite coupon_Image_1;
    public UISprite coupon_Image_2;

    public UILabel Purchased_Ticket;
    public int Ticket_Count = 0;
    public int Buy_Ticket_Count = 0;
    public GameObject Buy_Ticket_Panel;
    public UILabel Ticket_Info_1;
    public UILabel Ticket_Info_2;

    /// <summary>
    /// Static, so it can be set before this object loads; Loadfuc folds it into Buy_Ticket_Count
    /// and clears it.
    /// </summary>
    public static int buy_ticket_bonus = 0;

    public GameObject Get_Ax_Panel;
}

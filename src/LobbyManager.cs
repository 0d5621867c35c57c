/*
 * Runs the lobby screen: it restores saved sound and language settings, shows an update notice
 * once per app version, and routes button presses to scene loads, dialogs, external pages and
 * cloud save or load. The newDialog flag is the shared dialog lock: opening a dialog sets it, most
 * open handlers refuse while it is set, and btn_close clears it. Sound and language choices live
 * in PlayerPrefs and are reapplied in Awake, which must run before Start reads lan_code. Cloud
 * save and load progress is polled from GPGSManager state fields by coroutines that animate a
 * label until the state leaves 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using System;
using System.Text;

public class LobbyManager : MonoBehaviour
{
    public GameObject HelpCanvas;
    public GameObject OptionCanvas;
    public GameObject Save_Info_Panel;
    public GameObject btn_Cloud_Save;
    public GameObject btn_Cloud_Load;
    public GameObject Saving_Panel;
    public GameObject loading_Panel;
    public GameObject Update_Notice_Panel;
    public GameObject Language_Panel;
    public UILabel Saving_state_Label;
    public UILabel loading_state_Label;
    /// <summary>
    /// Indexed by lan_code minus 1: code 1 gives Korean, code 12 Vietnamese.
    /// </summary>
    string[] ContryArr = { "Korean", "English", "Japanese", "Chinese_Sim", "Chinese_Tra", "French", "Indonesian", "Spanish", "Russian", "German", "Portuguese", "Vietnamese" };
    public GameObject cloud_save;
    public GameObject cloud_load;
    public GameObject warning;
    /// <summary>
    /// True while a dialog opened here is showing; it blocks starting the game and opening other
    /// dialogs until btn_close resets it.
    /// </summary>
    bool newDialog = false;

    public bool auto_flag = false;

    public UISprite btn_EffectSound_On;
    public UISprite btn_EffectSound_Off;

    public UISprite btn_BGSound_On;
    public UISprite btn_BGSound_Off;

    public UIToggle Language_Korean;
    public UIToggle Language_English;
    public UIToggle Language_Japanese;
    public UIToggle Language_Chinese_Sim;
    public UIToggle Language_Chinese_Tra;
    public UIToggle Language_French;
    public UIToggle Language_Indonesian;
    public UIToggle Language_Spanish;
    public UIToggle Language_Russian;
    public UIToggle Language_German;
    public UIToggle Language_Portuguese;
    public UIToggle Language_Vietnamese;

    public UILabel Notice_title_label;
    public UILabel Version_Mark;
    static public bool update_flag = false;

    /// <summary>
    /// Picked once in Awake as 0 to 3; it selects both the promo image and the store page
    /// btn_ad_inhouse opens.
    /// </summary>
    int rand;
    public UISprite InApp_Image;

    /// <summary>
    /// 0 means no language saved yet; otherwise 1 to 12, one more than the index into ContryArr.
    /// </summary>
    int lan_code;

    public UISprite Logo_Image;

    private static LobbyManager _instance = null;

    /// <summary>
    /// Finds the scene's LobbyManager on first access and caches it; logs an error and returns null
    /// if none exists.
    /// </summary>
    public static LobbyManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(LobbyManager)) as LobbyManager;

                if (_instance == null)
                    Debug.LogError("_instance == null");
            }

            return _instance;
        }
    }
    void Awake()
    {
        rand = UnityEngine.Random.Range(0, 4);
        // Read before Get_Saved_Language_State, which uses it to decide whether to detect the
        // system language.
        lan_code = PlayerPrefs.GetInt("Lan_Code", 0);
        Get_Saved_Sound_State();
        Get_Saved_Language_State();
        InApp_Image.spriteName = "InHouse_" + rand;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

	// Use this for initialization
	void Start ()
    {
        string version_check = PlayerPrefs.GetString("active_notice", string.Empty);
        
        // The two ifs nest: the notice opens only when the saved version differs from the running
        // one and the language code is 1. An empty saved string marks a first run and is passed as
        // false, so the update branch is skipped.
        if (version_check != Application.version)
        if(lan_code==1)
        {
            Open_Update_Notice_Panel(version_check.Length==0?false:true);
        }

        string UpdateText = Localization.Get("L_Update_Label");
        Version_Mark.text = "v." + Application.version;
        Notice_title_label.text = "- Ver " + Application.version + UpdateText + " -"; 
    }

    void Get_Saved_Sound_State()
    {
        // A stored 1 means muted; 0 or a missing key means on. bg_Off or bg_On then rewrites the
        // same value, and the toggles' startsActive mirror the choice.
        int bg_state = PlayerPrefs.GetInt("Load_BG_State", 0);
        int effect_state = PlayerPrefs.GetInt("Load_Effect_State", 0);

        if (bg_state == 1)
        {
            bg_Off();
            btn_BGSound_On.GetComponent<UIToggle>().startsActive = false;
            btn_BGSound_Off.GetComponent<UIToggle>().startsActive = true;
        }

        else
        {
            bg_On();
            btn_BGSound_On.GetComponent<UIToggle>().startsActive = true;
            btn_BGSound_Off.GetComponent<UIToggle>().startsActive = false;
        }

        if (effect_state == 1)
        {
            e_Off();
            btn_EffectSound_On.GetComponent<UIToggle>().startsActive = false;
            btn_EffectSound_Off.GetComponent<UIToggle>().startsActive = true;
        }

        else
        {
            e_On();
            btn_EffectSound_On.GetComponent<UIToggle>().startsActive = true;
            btn_EffectSound_Off.GetComponent<UIToggle>().startsActive = false;
        }


    }

    void Get_Saved_Language_State()
    {
        SystemLanguage systemLanguage = Application.systemLanguage;

        // Only when no code is saved is the system language mapped to 1 to 12; any unlisted
        // language falls back to 2, English.
        if( lan_code == 0)
        {
            if (systemLanguage.Equals(SystemLanguage.Korean))
                lan_code = 1;
            else if (systemLanguage.Equals(SystemLanguage.English))
                lan_code = 2;
            else if (systemLanguage.Equals(SystemLanguage.Japanese))
                lan_code = 3;
            else if (systemLanguage.Equals(SystemLanguage.ChineseSimplified))
                lan_code = 4;
            else if (systemLanguage.Equals(SystemLanguage.ChineseTraditional))
                lan_code = 5;
            else if (systemLanguage.Equals(SystemLanguage.French))
                lan_code = 6;
            else if (systemLanguage.Equals(SystemLanguage.Indonesian))
                lan_code = 7;
            else if (systemLanguage.Equals(SystemLanguage.Spanish))
                lan_code = 8;
            else if (systemLanguage.Equals(SystemLanguage.Russian))
                lan_code = 9;
            else if (systemLanguage.Equals(SystemLanguage.German))
                lan_code = 10;
            else if (systemLanguage.Equals(SystemLanguage.Portuguese))
                lan_code = 11;
            else if (systemLanguage.Equals(SystemLanguage.Vietnamese))
                lan_code = 12;
            else
                lan_code = 2;

        }

        ToggleControl(lan_code);
        Change_Logo(lan_code);


        // Saving the code keeps the chosen or detected language on later launches even if the
        // device language changes.
        PlayerPrefs.SetInt("Lan_Code", lan_code);
               
    }

    void ToggleControl(int num)
    {
        // flags holds 20 entries but only the first 12 map to toggles; num must be at least 1, and
        // num 3 marks only Language_Japanese active.
        bool[] flags = new bool[20];
        flags[num - 1] = true;

        Language_Korean.startsActive = flags[0];
        Language_English.startsActive = flags[1];
        Language_Japanese.startsActive = flags[2];
        Language_Chinese_Sim.startsActive = flags[3];
        Language_Chinese_Tra.startsActive = flags[4];
        Language_French.startsActive = flags[5];
        Language_Indonesian.startsActive = flags[6];
        Language_Spanish.startsActive = flags[7];
        Language_Russian.startsActive = flags[8];
        Language_German.startsActive = flags[9];
        Language_Portuguese.startsActive = flags[10];
        Language_Vietnamese.startsActive = flags[11];

        Change_Language(num);
    }

    public void Change_Language(int i)
    {
        // i is the 1-based language code, so i = 2 selects ContryArr[1], English; values outside 1
        // to 12 throw.
        Localization.language = ContryArr[i - 1];
    }
    public void Change_Logo(int i)
    {
        // Code 1 gets its own logo; every other language shares one.
        if (i == 1)
            Logo_Image.spriteName = "Logo_KoreanVersion";
        else
            Logo_Image.spriteName = "Logo_elseVersion";
    }

    // Update is called once per frame
    void Update () {

    }

    public void btn_Start()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_start");
        // Starting is blocked while a dialog is open.
        if (!newDialog)
        {
            SceneManager.LoadScene("GameScene");
            UImanager.Instance = null;
        }
    }

    public void btn_Help() {

        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_help");
        // Closing any open dialog first clears newDialog, so help opens even when another dialog
        // was showing.
        btn_close();

        if (!newDialog) {
            HelpCanvas.SetActive(true);
            newDialog = true;
        }

    }

    public void btn_Option()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_option");
        if (!newDialog)
        {
            OptionCanvas.SetActive(true);
            newDialog = true;

            // Cloud buttons are hidden when saved games are unavailable; nothing here shows them
            // again.
            if (!GPGSManager.isSavedGamesAvailable)
            {
                if (btn_Cloud_Save.activeSelf)
                {
                    btn_Cloud_Save.SetActive(false);
                }
                if (btn_Cloud_Load.activeSelf)
                {
                    btn_Cloud_Load.SetActive(false);
                }

            }
        }
    }

    public void btn_More_Game() {

        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_more_game");
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");

    }

    public void btn_Quit() {

        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_exit");
        Application.Quit();

    }

    public void btn_Language()
    {
        if (!newDialog)
        {
            Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_language");
            Language_Panel.SetActive(true);
            newDialog = true;
        }
    }

    /// <summary>
    /// Effect sound uses the same stored convention as background sound: 0 for on, 1 for off.
    /// </summary>
    public void e_On()
    {
        SoundManager.Instance.Effect_State = true;
        PlayerPrefs.SetInt("Load_Effect_State", 0);
    }

    public void e_Off()
    {
        SoundManager.Instance.Effect_State = false;
        PlayerPrefs.SetInt("Load_Effect_State", 1);
    }

    public void bg_On()
    {
        // Background music plays on Hit_source with BG_Sound as its clip; bg_Off stops the same
        // source.
        SoundManager.Instance.Hit_source.clip = SoundManager.Instance.BG_Sound;
        SoundManager.Instance.Hit_source.Play();
        SoundManager.Instance.BG_State = true;
        PlayerPrefs.SetInt("Load_BG_State", 0);
    }

    public void bg_Off()
    {
        SoundManager.Instance.Hit_source.clip = SoundManager.Instance.BG_Sound;
        SoundManager.Instance.Hit_source.Stop();
        SoundManager.Instance.BG_State = false;
        PlayerPrefs.SetInt("Load_BG_State", 1);
    }

    public void btn_Save()
    {
        Save_Info_Panel.SetActive(true);
    }

    public void btn_no()
    {
        Save_Info_Panel.SetActive(false);
    }

    public void Open_Update_Notice_Panel(bool bUpdateUser)
    {
        Update_Notice_Panel.SetActive(true);
        // Sets newDialog so the notice acts like the other dialogs and is closed through
        // btn_close.
        newDialog = true;
        if(bUpdateUser)// 이전 버전 사용 유저
        {
            // The 5-ticket bonus is granted only on one specific app version, only if no bonus was
            // stored before, and only if the saved total purchase is at least 11000; a total of
            // 11000 with no stored bonus qualifies.
            bool bBonusTicket = PlayerPrefs.GetInt("buy_ticket_bonus",0) > 0 ? true : false;
            int intTotalPay = PlayerPrefs.GetInt("total_purchase",0);
		    if(Application.version=="3.05.01" && !bBonusTicket && intTotalPay>=11000)
		    {
			    UImanager.buy_ticket_bonus=5;
			    PlayerPrefs.SetInt("buy_ticket_bonus",5);
		    }
            update_flag = true;
            Firebase.Analytics.FirebaseAnalytics.LogEvent("version_update", "svalue", Application.version);
        }
        // Storing the running version stops Start from opening the notice again until the version
        // changes.
        PlayerPrefs.SetString("active_notice", Application.version);
    }

 

    public void btn_close(){

        // Closes all four dialog panels together; Save_Info_Panel is not among them and is closed
        // by btn_no or the save coroutine.
        if (newDialog)
        {
            HelpCanvas.SetActive(false);
            OptionCanvas.SetActive(false);
            Language_Panel.SetActive(false);
            Update_Notice_Panel.SetActive(false);
            newDialog = false;
        }
    }

    public void _Test_SaveToCloud()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_cloud_save");
        GPGSManager.Instance._Test_SaveToCloud();
    }

    public void _Test_LoadFromCloud()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_cloud_load");
        GPGSManager.Instance._Test_LoadFromCloud();
    }

    /// <summary>
    /// A state of 1 means the operation is in progress; only then is its panel shown and polled.
    /// </summary>
    public void Active_SaveandLoad_Panel()
    {
        if(GPGSManager.Instance.save_state == 1)
        {
            Saving_Panel.SetActive(true);
            StartCoroutine(Update_saving_label());
        }
        if(GPGSManager.Instance.load_state == 1)
        {
            loading_Panel.SetActive(true);
            StartCoroutine(Update_loading_label());
        }
    }

    IEnumerator Update_saving_label()
    {
        string failed_text = Localization.Get("L_Save_Label_0");
        string saved_text = Localization.Get("L_Save_Label_1");
        string saving_text = Localization.Get("L_Save_Label_2");
        // The state is checked once per loop: while it stays 1, one pass shows three dot stages
        // over 1.5 seconds, so a change is noticed up to 1.5 seconds late. State 0 blinks the
        // success text twice over 2 seconds and closes both save panels; any other value does the
        // same with the failure text.
        while (true)
        {
            if (GPGSManager.Instance.save_state == 1)
            {
                Saving_state_Label.text = saving_text + ".";
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = saving_text + "..";
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = saving_text + "...";
                yield return new WaitForSeconds(0.5f);
            }else if(GPGSManager.Instance.save_state == 0)
            {
                Saving_state_Label.text = saved_text;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = saved_text;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                Saving_Panel.SetActive(false);
                Save_Info_Panel.SetActive(false);
                break;
            }
            else
            {
                Saving_state_Label.text = failed_text;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = failed_text;
                yield return new WaitForSeconds(0.5f);
                Saving_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                Saving_Panel.SetActive(false);
                Save_Info_Panel.SetActive(false);
                break;
            }
        }
    }

    /// <summary>
    /// Polls load_state the same way as the save label, but when done it closes only the loading
    /// panel.
    /// </summary>
    IEnumerator Update_loading_label()
    {
        string failed_text = Localization.Get("L_Load_Label_0");
        string loaded_text = Localization.Get("L_Load_Label_1");
        string loading_text = Localization.Get("L_Load_Label_2");
        while (true)
        {
            if (GPGSManager.Instance.load_state == 1)
            {
                loading_state_Label.text = loading_text + ".";
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = loading_text + "..";
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = loading_text + "...";
                yield return new WaitForSeconds(0.5f);
            }
            else if (GPGSManager.Instance.load_state == 0)
            {
                loading_state_Label.text = loaded_text;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = loaded_text;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                loading_Panel.SetActive(false);
                break;
            }
            else
            {
                loading_state_Label.text = failed_text;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = failed_text;
                yield return new WaitForSeconds(0.5f);
                loading_state_Label.text = string.Empty;
                yield return new WaitForSeconds(0.5f);
                loading_Panel.SetActive(false);
                break;
            }
        }
    }
    public void btn_ad_inhouse()
    {
        // Indexed by rand, which Awake keeps within 0 to 3, matching the four store pages opened
        // below.
        string[] game_names = { "marco", "zigball", "highball", "mergetops" };

        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_lobby_inhouse_" + game_names[rand]);
        if (rand == 0)
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.marco&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_lobby");
        else if (rand == 1)
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.zig_ball&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_lobby");
        else if (rand == 2)
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.highball&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_lobby");
        else if (rand == 3)
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.brivevik.mergetops&referrer=utm_source%3dinhouse%26utm_medium%3ddokki_lobby");

    }

     public void Link_Naver_Cafe()
    {
        // Each link handler logs its own analytics event before opening a fixed external page.
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_naver_cafe");
        Application.OpenURL("https://cafe.naver.com/brivevik");
    }
    public void Link_FaceBook()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_facebook");
        Application.OpenURL("https://www.facebook.com/brivevik");
    }
     public void Link_Twitter()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_twitter");
        Application.OpenURL("https://twitter.com/BrivevikGames");
    }
    public void Link_PrivacyPolicy()
    {
        Firebase.Analytics.FirebaseAnalytics.LogEvent("btn_privacy_policy");
        Application.OpenURL("https://www.brivevik.com/privacy-policy");
    }
}

using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.SavedGame;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;

public class GPGSManager : MonoBehaviour
{
    public string strSaveData = string.Empty;
    public int save_state = 0;
    public int load_state = 0;
    private static GPGSManager _instance = null;
    public static bool isFineToWork = false;
    public static bool isSavedGamesAvailable = false;

    public int vcode_prev = 0;

    public System.Action<string> load_callback;
    private bool mSaving;

    public void setTextLog(string strLog)
    {
    }

    public static GPGSManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(GPGSManager)) as GPGSManager;
                if (_instance == null)
                {
                    Debug.LogError("_instance == null");
                }
            }

            return _instance;
        }
    }

    public void Start()
    {
        //싱글톤 우선
        if (_instance == null)
        {
            _instance = this;
        }
        else if (_instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        DontDestroyOnLoad(this.gameObject);
#if !UNITY_EDITOR
        LoginGPGS(true);
#endif
    }

    public void ShowGooglePlayAchievement()
    {
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Social.ShowAchievementsUI();
                }
            });
        }
        else
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowAchievementsUI();
        }
    }

    public void LoginGPGS(bool bRetry)
    {
        PlayGamesClientConfiguration config;
        try
        {
            config = new PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();
            bRetry = false;
            isSavedGamesAvailable = true;
        }
        catch(Exception)
        {
            config = new PlayGamesClientConfiguration.Builder()
            .Build();
        }

        PlayGamesPlatform.InitializeInstance(config);
        // recommended for debugging:
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();

        SignInToGooglePlay(bRetry);
    }

    public void SignInToGooglePlay(bool bRetry)
    {
        setTextLog("logining");
        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    Debug.Log("Sign in successful!");
                    setTextLog("suc:" + Social.localUser.userName + ", " + PlayGamesPlatform.Instance.GetUserEmail());

                    if (bRetry)
                    {
                        bRetry = false;
                        StartCoroutine(_WaitForSignOutAndRetry());
                    }
                    else
                    {
                        isFineToWork = true;
                    }
                }
                else
                {
                    Debug.Log("Failed to sign in with Google Play");
                    setTextLog("Failed");
                }
            });
        }
    }

    public IEnumerator _WaitForSignOutAndRetry()
    {
        if (PlayGamesPlatform.Instance != null)
        {
            PlayGamesPlatform.Instance.SignOut();

            while (PlayGamesPlatform.Instance.IsAuthenticated())
            {
                yield return null;
            }

            LoginGPGS(false);
        }
    }

    public void SaveToDisk(string strData)
    {
        PlayerPrefs.SetString("save_data", strData);
    }

    public static string LoadFromDisk()
    {
        return PlayerPrefs.GetString("save_data", string.Empty);
    }

    public static string FromBytes(byte[] b)
    {
        return Encoding.Default.GetString(b);
    }

    public void _Test_SaveToCloud()
    {
#if !UNITY_EDITOR
        save_state = 1;
        LobbyManager.Instance.Active_SaveandLoad_Panel();

        setTextLog("_Test_SaveToCloud0");
        if (!isFineToWork) return;
        setTextLog("_Test_SaveToCloud1");
        
        string strSaveData = SaveDataForCloud();
        setTextLog("_Test_SaveToCloud2");

        GPGSManager._instance.SaveToCloud("save_data", strSaveData);
        setTextLog("_Test_SaveToCloud3");
#endif
    }

    public void _Test_LoadFromCloud()
    {
#if !UNITY_EDITOR
        load_state = 1;
        LobbyManager.Instance.Active_SaveandLoad_Panel();

        setTextLog("_Test_LoadFromCloud0");
        if (!isFineToWork) return;
        setTextLog("_Test_LoadFromCloud1");
        GPGSManager._instance.LoadFromCloud(delegate (string strResData)
        {
            setTextLog("res[" + strResData + "]");
            if(strResData == null || strResData == string.Empty)
            {
                setTextLog("fail[" + strResData + "]");
                load_state = -1;
            }
            else
            {
                setTextLog("load ok : ");
                try
                {
                    LoadDataFromCloud(strResData);
                    load_state = 0;
                }
                catch (Exception)
                {
                    load_state = -1;
                }
            }
        });
#endif
    }

    public string SaveDataForCloud()
    {
        int int_version = 0;
        int.TryParse(Application.version.Replace(".", string.Empty), out int_version); //버전 확인

        string strData = int_version + ":"; //버전
        strData = strData + PlayerPrefs.GetString("Point", "0")+ ":"; //본트
        strData = strData + PlayerPrefs.GetInt("iWeaponLevel", 1) + ":";   //총
        strData = strData + PlayerPrefs.GetInt("iDiaPoint", 3) + ":";  //다이아
        strData = strData + PlayerPrefs.GetInt("weapon_no") + ":";  //무기넘버
        strData = strData + PlayerPrefs.GetInt("iBBong") + ":";     //화이팅
        strData = strData + PlayerPrefs.GetInt("iAuto") + ":";      //자동
        strData = strData + PlayerPrefs.GetInt("iHelper") + ":";        //드론
        strData = strData + PlayerPrefs.GetInt("critical_level") + ":"; //최대타격
        strData = strData + PlayerPrefs.GetInt("muscleLevel") + ":";    //연속타격
        strData = strData + PlayerPrefs.GetInt("BBong_count") + ":";
        strData = strData + PlayerPrefs.GetInt("Helper_count") + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Weapon_level", 10) + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Muscle_level", 10) + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Helper_count") + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Dia") + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Critical_level", 5) + ":";
        strData = strData + PlayerPrefs.GetInt("goal_BBong_count") + ":";
        strData = strData + PlayerPrefs.GetInt("com_achieve") + ":";
        strData = strData + PlayerPrefs.GetInt("asulevel") + ":";
        strData = strData + PlayerPrefs.GetInt("htulevel") + ":";
        strData = strData + PlayerPrefs.GetInt("Criticalpercent") + ":";
        strData = strData + PlayerPrefs.GetString("needPoint", "500") + ":";
        strData = strData + PlayerPrefs.GetInt("critical_cost", 500) + ":";
        strData = strData + PlayerPrefs.GetInt("muscle_cost") + ":";
        strData = strData + PlayerPrefs.GetInt("asu_cost", 500) + ":";
        strData = strData + PlayerPrefs.GetInt("htu_cost", 500) + ":";
        strData = strData + PlayerPrefs.GetFloat("iEnemyLevel", 1) + ":";
        strData = strData + PlayerPrefs.GetFloat("iHitCount") + ":";
        strData = strData + PlayerPrefs.GetFloat("delayTimeUp") + ":";
        strData = strData + PlayerPrefs.GetFloat("HelperUp") + ":";
        strData = strData + PlayerPrefs.GetFloat("HitdelayTime", 2.15f) + ":";
        strData = strData + PlayerPrefs.GetString("face_book_flag", "false") + ":";
        strData = strData + PlayerPrefs.GetInt("Show_Weapon", 1) + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_iWeaponLevel") + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_criticalLevel") + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_muscleLevel") + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_iSam", 10) + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_BBong") + ":";
        strData = strData + PlayerPrefs.GetInt("GPGS_Helper") + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_iWeaponLevel_progress") + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_Critical_progress") + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_muscleLevel_progress") + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_iSam_progress", 20) + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_BBong_progress") + ":";
        strData = strData + PlayerPrefs.GetFloat("GPGS_Helper_progress") + ":";
        strData = strData + PlayerPrefs.GetInt("iHelper_ad_bill_level") + ":";
        strData = strData + PlayerPrefs.GetInt("iHelper_ad_bill_Stack") + ":";
        strData = strData + PlayerPrefs.GetInt("goal_Enemy_level", 2) + ":";
        strData = strData + PlayerPrefs.GetInt("goal_HTU_level", 10) + ":";
        strData = strData + PlayerPrefs.GetInt("ShowAd_count") + ":";
        strData = strData + PlayerPrefs.GetInt("goal_ShowAd_count", 50);

        strData += ":" + PlayerPrefs.GetInt("iSaw_level", 0);
        strData += ":" + PlayerPrefs.GetInt("iSaw_Stack", 0);

        strData += ":" + PlayerPrefs.GetString("coupon_switch", "0000000");
        strData += ":" + PlayerPrefs.GetInt("buy_once_IAP_full_package", 0);
        strData += ":" + PlayerPrefs.GetInt("total_purchase", 0);

        strData += ":" + PlayerPrefs.GetInt("buy_once_IAP_starter_package", 0);
        strData += ":" + PlayerPrefs.GetString("Nick_Name", string.Empty).Replace("%", "%25").Replace(":", "%3A");
        strData += ":" + PlayerPrefs.GetInt("Ticket_Count",2);
        strData += ":" + PlayerPrefs.GetInt("Buy_Ticket_Count",0);

        strData += ":" + PlayerPrefs.GetString("sysString", string.Empty);
        strData += ":" + PlayerPrefs.GetInt("summer_event_buy", 0);

        strData += ":" + PlayerPrefs.GetString("inhouse_download_risetinfoil_flag", "false");
        strData += ":" + PlayerPrefs.GetString("inhouse_download_mergetops_flag", "false");

        return strData;
    }

    public void LoadDataFromCloud(string strResData)
    {
        string[] strDataArray = strResData.Split(':');
        int dataVersion = 0;
        int.TryParse(strDataArray[0],out dataVersion);
        vcode_prev = dataVersion;
        int int_version = 999999;
        int.TryParse(Application.version.Replace(".", string.Empty),out int_version); //버전 확인
        if (dataVersion > int_version) dataVersion = int_version;
        if (dataVersion < 24401) LobbyManager.update_flag = true;

        if (dataVersion > -1)
        {

            PlayerPrefs.SetString("Point", strDataArray[1]);

            PlayerPrefs.SetInt("iWeaponLevel", int.Parse(strDataArray[2]));
            PlayerPrefs.SetInt("iDiaPoint", int.Parse(strDataArray[3]));
            PlayerPrefs.SetInt("weapon_no", int.Parse(strDataArray[4]));
            PlayerPrefs.SetInt("iBBong", int.Parse(strDataArray[5]));
            PlayerPrefs.SetInt("iAuto", int.Parse(strDataArray[6]));
            PlayerPrefs.SetInt("iHelper", int.Parse(strDataArray[7]));
            PlayerPrefs.SetInt("critical_level", int.Parse(strDataArray[8]));
            PlayerPrefs.SetInt("muscleLevel", int.Parse(strDataArray[9]));
            PlayerPrefs.SetInt("BBong_count", int.Parse(strDataArray[10]));
            PlayerPrefs.SetInt("Helper_count", int.Parse(strDataArray[11]));
            PlayerPrefs.SetInt("goal_Weapon_level", int.Parse(strDataArray[12]));
            PlayerPrefs.SetInt("goal_Muscle_level", int.Parse(strDataArray[13]));
            PlayerPrefs.SetInt("goal_Helper_count", int.Parse(strDataArray[14]));
            PlayerPrefs.SetInt("goal_Dia", int.Parse(strDataArray[15]));
            PlayerPrefs.SetInt("goal_Critical_level", int.Parse(strDataArray[16]));
            PlayerPrefs.SetInt("goal_BBong_count", int.Parse(strDataArray[17]));
            PlayerPrefs.SetInt("com_achieve", int.Parse(strDataArray[18]));
            PlayerPrefs.SetInt("asulevel", int.Parse(strDataArray[19]));
            PlayerPrefs.SetInt("htulevel", int.Parse(strDataArray[20]));
            PlayerPrefs.SetInt("Criticalpercent", int.Parse(strDataArray[21]));
            PlayerPrefs.SetString("needPoint", strDataArray[22]);

            PlayerPrefs.SetInt("critical_cost", int.Parse(strDataArray[23]));
            PlayerPrefs.SetInt("muscle_cost", int.Parse(strDataArray[24]));
            PlayerPrefs.SetInt("asu_cost", int.Parse(strDataArray[25]));
            PlayerPrefs.SetInt("htu_cost", int.Parse(strDataArray[26]));
            PlayerPrefs.SetFloat("iEnemyLevel", float.Parse(strDataArray[27]));
            PlayerPrefs.SetFloat("iHitCount", float.Parse(strDataArray[28]));
            PlayerPrefs.SetFloat("delayTimeUp", float.Parse(strDataArray[29]));
            PlayerPrefs.SetFloat("HelperUp", float.Parse(strDataArray[30]));
            PlayerPrefs.SetFloat("HitdelayTime", float.Parse(strDataArray[31]));
            PlayerPrefs.SetString("face_book_flag", strDataArray[32]);
            PlayerPrefs.SetInt("Show_Weapon", int.Parse(strDataArray[33]));

            PlayerPrefs.SetInt("GPGS_iWeaponLevel", int.Parse(strDataArray[34]));
            PlayerPrefs.SetInt("GPGS_criticalLevel", int.Parse(strDataArray[35]));
            PlayerPrefs.SetInt("GPGS_muscleLevel", int.Parse(strDataArray[36]));
            PlayerPrefs.SetInt("GPGS_iSam", int.Parse(strDataArray[37]));
            PlayerPrefs.SetInt("GPGS_BBong", int.Parse(strDataArray[38]));
            PlayerPrefs.SetInt("GPGS_Helper", int.Parse(strDataArray[39]));

            PlayerPrefs.SetFloat("GPGS_iWeaponLevel_progress", float.Parse(strDataArray[40]));
            PlayerPrefs.SetFloat("GPGS_Critical_progress", float.Parse(strDataArray[41]));
            PlayerPrefs.SetFloat("GPGS_muscleLevel_progress", float.Parse(strDataArray[42]));
            PlayerPrefs.SetFloat("GPGS_iSam_progress", float.Parse(strDataArray[43]));
            PlayerPrefs.SetFloat("GPGS_BBong_progress", float.Parse(strDataArray[44]));
            PlayerPrefs.SetFloat("GPGS_Helper_progress", float.Parse(strDataArray[45]));

            PlayerPrefs.SetInt("iHelper_ad_bill_level", int.Parse(strDataArray[46]));
            PlayerPrefs.SetInt("iHelper_ad_bill_Stack", int.Parse(strDataArray[47]));
            PlayerPrefs.SetInt("goal_Enemy_level", int.Parse(strDataArray[48]));
            PlayerPrefs.SetInt("goal_HTU_level", int.Parse(strDataArray[49]));
            PlayerPrefs.SetInt("ShowAd_count", int.Parse(strDataArray[50]));
            PlayerPrefs.SetInt("goal_ShowAd_count", int.Parse(strDataArray[51]));
        }

        if (dataVersion >= 18201)
        {
            PlayerPrefs.SetInt("iSaw_level", int.Parse(strDataArray[52]));
            PlayerPrefs.SetInt("iSaw_Stack", int.Parse(strDataArray[53]));
        }

        if(dataVersion >= 21701)
        {
            if (LobbyManager.update_flag)
            {
                PlayerPrefs.SetString("coupon_switch", "0000000");
            }
            else
            {
                PlayerPrefs.SetString("coupon_switch", strDataArray[54].ToString());
            }
            PlayerPrefs.SetInt("buy_once_IAP_full_package", int.Parse(strDataArray[55]));
            PlayerPrefs.SetInt("total_purchase", int.Parse(strDataArray[56]));
        }

        if(dataVersion >= 23101)
        {
            PlayerPrefs.SetInt("buy_once_IAP_starter_package", int.Parse(strDataArray[57]));
            PlayerPrefs.SetString("Nick_Name", strDataArray[58].ToString().Replace("%3A", ":").Replace("%25", "%"));
        }

        if(dataVersion >= 24601)
        {
            PlayerPrefs.SetInt("Ticket_Count", int.Parse(strDataArray[59]));
            PlayerPrefs.SetInt("Buy_Ticket_Count", int.Parse(strDataArray[60]));
        }

        if (dataVersion >= 28001)
        {
            PlayerPrefs.SetString("sysString", strDataArray[61].ToString());
            PlayerPrefs.SetInt("summer_event_buy", int.Parse(strDataArray[62]));
        }

        if (dataVersion >= 30101 && strDataArray.Length >= 65)
        {
            PlayerPrefs.SetString("inhouse_download_risetinfoil_flag", strDataArray[63]);
            PlayerPrefs.SetString("inhouse_download_mergetops_flag", strDataArray[64]);
        }
    }

    public void SaveToCloud(string filename, string _data)
    {
        strSaveData = _data;

        setTextLog("save_ 0");
        if (Social.Active.localUser.authenticated)
        {
            setTextLog("save_ 1");
            Debug.Log("Saving progress to the cloud...");
            mSaving = true;
            if (filename == null)
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.ShowSelectSavedGameUI("Save game progress",
                4,
                true,
                true,
                SavedGameSelected);
                setTextLog("save_ 1 noname");
            }
            else
            {
                ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(filename,
                    DataSource.ReadCacheOrNetwork,
                    ConflictResolutionStrategy.UseLongestPlaytime,
                    SavedGameOpened);
                setTextLog("save_ 1 name");
            }
        }
    }

    public void LoadFromCloud(System.Action<string> callback)
    {
        mSaving = false;
        load_callback = callback;
        Debug.Log("Loading game progress from the cloud.");
        // Open the file to get the cloud data.
        ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution("save_data",
            DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime,
            SavedGameOpened);
    }

    public void SavedGameSelected(SelectUIStatus status, ISavedGameMetadata game)
    {
        if (status == SelectUIStatus.SavedGameSelected)
        {
            string filename = game.Filename;
            // handle selection
            Debug.Log("opening saved game:  " + game);
            // open it
            if (mSaving)
            {
                // if we are saving and the request game is null or empty
                // then we want to create a new one with a timestamp
                if (filename == null || filename.Length == 0)
                {
                    filename = "save" + DateTime.Now.ToBinary();
                }
            }
            setTextLog("save_ 6 1");
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(filename,
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime,
                SavedGameOpened);
            setTextLog("save_ 6 2");
        }
        else
        {
            setTextLog("save_ 6 err");
            Debug.LogWarning("Error selecting save game: " + status);
            load_state = -1;
            save_state = -1;
        }
    }

    public void SavedGameOpened(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            if (mSaving)
            {
                // save the game
                Texture2D savedImage = new Texture2D(Screen.width, Screen.height);
                savedImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
                savedImage.Apply();
                Debug.Log("Captured screen: " + savedImage);
                byte[] pngData = (savedImage != null) ? savedImage.EncodeToPNG() : null;
                Destroy(savedImage);
                Debug.Log("Saving to " + game);
                setTextLog("save_ 7 1");
                    byte[] savedData = Encoding.Default.GetBytes(strSaveData);
                    TimeSpan playedTime = TimeSpan.MaxValue;

                    setTextLog("save_ 7 2");
                SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder()
                    .WithUpdatedPlayedTime(playedTime)
                    .WithUpdatedDescription("Saved Game at " + DateTime.Now);
                    if (pngData != null)
                    {
                        Debug.Log("Save image of len " + pngData.Length);
                        builder = builder.WithUpdatedPngCoverImage(pngData);
                    }
                    else
                    {
                        Debug.Log("No image avail");
                    }
                    SavedGameMetadataUpdate updatedMetadata = builder.Build();
                    ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(game,
                        updatedMetadata, savedData, SavedGameWritten);
            }
            else
            {
                // handle reading or writing of saved game.
                ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(game, SavedGameLoaded);
            }
        }
        else
        {
            Debug.LogWarning("Error opening game: " + status);
            setTextLog("fail: " + status);
            load_state = -1;
            save_state = -1;
        }
    }

    public void SavedGameWritten(SavedGameRequestStatus status, ISavedGameMetadata game)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            Debug.Log("Game " + game.Description + " written");
            setTextLog("save_ 9 success");
            save_state = 0;
        }
        else
        {
            Debug.LogWarning(
                "Error saving game: " + status);
            setTextLog("save_ 9 err");
            save_state = -1;
        }
    }

    public void SavedGameLoaded(SavedGameRequestStatus status, byte[] data)
    {
        if (status == SavedGameRequestStatus.Success)
        {
            Debug.Log("SaveGameLoaded, success=" + status);
            // handle processing the byte array data
            ProcessCloudData(data);
        }
        else
        {
            setTextLog("load_ 9 fail");
            Debug.LogWarning("Error reading game: " + status);
            load_state = -1;
        }
    }

    private void ProcessCloudData(byte[] cloudData)
    {
        if (cloudData == null)
        {
            Debug.Log("No data saved to the cloud yet...");
            load_state = -1;
            return;
        }
        if (load_callback != null)
        {
            load_callback(Encoding.Default.GetString(cloudData));
        }
    }
}

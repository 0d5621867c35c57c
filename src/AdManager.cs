/*
 * Loads and shows banner, rewarded-video and interstitial ads through the Google Mobile Ads plugin
 * and turns their outcomes into game effects. Start initializes the SDK, subscribes to the
 * rewarded-video events and requests all three ad kinds. The ad callbacks only set flags or load
 * scenes, and Update polls those flags to run RewardEffect and the sound restore. Which reward is
 * granted is decided when the video is opened, from the name of the pressed NGUI button, and is
 * kept in tempType until the reward is applied.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using Firebase.Analytics;
using UnityEngine.UI;

public class AdManager : MonoBehaviour {
    public string android_banner_id;
    public string android_Reward_id;
    public string android_interstitialAd_id;
    public string appId;

    public string ios_banner_id;
    public string ios_Reward_id;
    public string ios_interstitialAd_id;
    public string ios_appId;



  public BannerView bannerView;
  private RewardBasedVideoAd Rewardview;
  public  InterstitialAd interstitialAd;
  /// <summary>
  /// Kept instance; Awake destroys any later copy's GameObject, so only the first AdManager handles
  /// ads.
  /// </summary>
  public static AdManager instance;

  /// <summary>
  /// Reward kinds chosen by the pressed button; none means no reward is pending.
  /// </summary>
  private enum ads_type { none,free_reward,skill_reward,helperup_reward,sawup_reward,enemy_reward,ax_reward,Dungeon_reward};

  /// <summary>
  /// Seconds since the banner was hidden; once this passes fBanner_Hide_Time_End, Admob_Show_Banner
  /// shows the banner again.
  /// </summary>
  private float fBanner_Hide_Time = 0f;
  private float fBanner_Hide_Time_End = 5f;
  private bool bBanner_Hide = false;
  private bool bBannerLoaded = true;

  public bool BackHome = false;

  public Text TestText;
  private bool ShowReward;

  /// <summary>
  /// Set by the rewarded-video close callback so that Update restores sound on the next frame.
  /// </summary>
  private bool CloseReward;
  private ads_type tempType;

  void Awake(){
       if (instance == null)
       {
           instance = this;
       }
       else if (instance != this)
       {
           Destroy(gameObject);
       }

    ShowReward = false;
    BackHome = false;
  }

	// Use this for initialization
	void Start () {
     MobileAds.Initialize(appId);
     // RewardBasedVideoAd is a plugin-wide singleton, so the handlers are attached once here and
     // stay attached across the reloads done by RequestRewardviewAd.
     Rewardview = RewardBasedVideoAd.Instance;
     Rewardview.OnAdClosed += HandleRewardBasedVideoClosed;
     Rewardview.OnAdRewarded += HandleRewardBasedVideoRewarded;
     Rewardview.OnAdCompleted += HandleRewardBasedVideoCompleted;

    RequestBannerAd();
    RequestRewardviewAd();
    RequestinterstitialAdAd();
    bannerView.Show();
	}

	// Update is called once per frame
	void Update () {
    // Three independent flags: a pending reward, a running banner-hide timer and a sound restore
    // after close; more than one can be handled in the same frame.
    if(ShowReward == true){
      RewardEffect();
    }

    if(bBanner_Hide == true){
      Admob_Show_Banner();
    }

    if(CloseReward == true){
      Change_Sound_State();
    }
	}

  //////////////////배너광고////////////////////
  public void RequestBannerAd(){
    bannerView = new BannerView(android_banner_id, AdSize.Banner, AdPosition.TopRight); //광고위치 상단 (갓, 게임 화면)
    AdRequest request = new AdRequest.Builder().Build();//AdRequest를 통해 일종의 광고 메시지 세트 구축, 테스트 기기 설정이나 생일, 성별 등의 광고 타겟팅 정보를 지정
    bannerView.LoadAd(request);
    bannerView.OnAdLoaded += HandlebannerViewOn;
  }

  /// <summary>
  /// Empty; the banner's visibility is driven by Start and the hide timer, not by load events.
  /// </summary>
  public void HandlebannerViewOn(object sender, System.EventArgs args){
  }


  ///////////////////////////////////////////

  public void RequestinterstitialAdAd(){
    interstitialAd = new InterstitialAd(android_interstitialAd_id);
    AdRequest request = new AdRequest.Builder().Build();
    BackHome = true;
    interstitialAd.LoadAd(request);
    interstitialAd.OnAdClosed += HandleinterstitialAdClosed;
  }

  public void RequestRewardviewAd(){
    AdRequest request = new AdRequest.Builder().Build();
    // Reloads the same shared rewarded-video object, at start and again after each close, so the
    // next show can find an ad.
    Rewardview.LoadAd(request,android_Reward_id);
  }

  public void RewardviewAdshow(){
      // Each button name maps to one reward kind and one analytics event; a name that matches none
      // leaves tempType as it was.
      if(UIButton.current.name.Equals("btn_ad")){
         tempType = ads_type.free_reward;
         FirebaseAnalytics.LogEvent("btn_rew_free_ad");
      }
      if(UIButton.current.name.Equals("btn_Item_ad")){
         tempType = ads_type.skill_reward;
         FirebaseAnalytics.LogEvent("btn_rew_skill_ad");
      }
      if(UIButton.current.name.Equals("btn_show_bill_up")){
         tempType = ads_type.helperup_reward;
         FirebaseAnalytics.LogEvent("btn_rew_helper_ad");
      }
      if(UIButton.current.name.Equals("btn_showad_saw_up")){
         tempType = ads_type.sawup_reward;
         FirebaseAnalytics.LogEvent("btn_rew_saw_up_ad");
      }
      if(UIButton.current.name.Equals("enemy_showad_reward")){
         tempType = ads_type.enemy_reward;
         FirebaseAnalytics.LogEvent("btn_rew_enemy_level_up");
      }
      if(UIButton.current.name.Equals("ax_showad_reward")){
         tempType = ads_type.ax_reward;
         FirebaseAnalytics.LogEvent("btn_rew_ax_level_up");
      }
      if(UIButton.current.name.Equals("Btn_Ad_In_Dungeon")){
         tempType = ads_type.Dungeon_reward;
         FirebaseAnalytics.LogEvent("dungeon_start_ad");
      }
      if(Rewardview.IsLoaded()){
        // Sound effects are turned off and the background clip is stopped while the video plays;
        // Change_Sound_State turns them back on afterwards.
        SoundManager.Instance.Effect_State =false;
        SoundManager.Instance.Hit_source.clip = SoundManager.Instance.BG_Sound;
        SoundManager.Instance.Hit_source.Stop();
        Rewardview.Show();
      }else{
        Debug.Log("Not Loaded!!");
        FirebaseAnalytics.LogEvent("err_rew_not_loaded");
      }
  }

  public void interstitialAdshow(){
    // Only the back-to-lobby button makes the interstitial lead to the lobby; other callers just
    // see the ad.
    if(UIButton.current.name.Equals("btn_Back_Lobby")){
       BackHome = true;
    }else{
       BackHome = false;
    }

    if(interstitialAd.IsLoaded()){
      interstitialAd.Show();
    }else{
      // No interstitial was shown, so the back-to-lobby button loads the lobby at once; a shown
      // one loads it on close.
      if(BackHome){
        SceneManager.LoadScene("LobbyScene");
      }
      // The unloaded interstitial is discarded and a fresh one requested for the next call.
      interstitialAd.Destroy();
      RequestinterstitialAdAd();
    }
  }

  public void HandleRewardBasedVideoClosed(object sender, System.EventArgs args){
    RequestRewardviewAd();
    // Closing reloads the video and restores sound whether or not a reward was earned.
    CloseReward = true;
  }
  public void HandleRewardBasedVideoRewarded(object sender, Reward args){
    // Rewarded and Completed raise the same flag; because RewardEffect resets tempType to none, a
    // second pass matches no case and grants nothing more.
    ShowReward = true;
  }
  public void HandleRewardBasedVideoCompleted(object sender, System.EventArgs args){
    ShowReward = true;
  }
  public void HandleinterstitialAdClosed(object sender, System.EventArgs args){
    // Leaving for the lobby destroys the banner and the used interstitial and requests a new
    // interstitial, then loads LobbyScene.
    if(BackHome){
      FirebaseAnalytics.LogEvent("btn_back_lobby");
      interstitialAd.Destroy();
      RequestinterstitialAdAd();
      bannerView.Destroy();
      SceneManager.LoadScene("LobbyScene");
      BackHome = false;
    }
  }

  public void ShowAdmoborHeyjap(){
    interstitialAdshow();
  }


  /// <summary>
  /// Applies the pending reward once; every path ends by clearing ShowReward, restoring sound and
  /// resetting tempType to none.
  /// </summary>
  public void RewardEffect(){
    switch(tempType){
      case ads_type.helperup_reward: UImanager.Instance.bHelper_ad_bill =true;
                                        // While the level is below 9, each watched ad adds one to
                                        // the stack; when Helper_ad() returns true, the stack
                                        // resets and the level rises, and reaching 9 calls
                                        // buy_InApp_bill_Upgrade. The saw case follows the same
                                        // steps with Saw_Stack.
                                        if(UImanager.Instance.iHelper_ad_bill_level<9){
                                          UImanager.Instance.iHelper_ad_bill_Stack++;
                                        }
                                        if(UImanager.Instance.Helper_ad()){
                                           UImanager.Instance.iHelper_ad_bill_Stack=0;
                                           UImanager.Instance.iHelper_ad_bill_level++;
                                           if(UImanager.Instance.iHelper_ad_bill_level == 9){
                                              UImanager.Instance.buy_InApp_bill_Upgrade();
                                           }
                                        }
                                        ShowReward = false;
                                        UImanager.Instance.Increse_ShowAd_count();
                                        UImanager.Instance.btn_Exit(); break;
      case ads_type.sawup_reward:       UImanager.Instance.bactive_Upgrade_Saw =true;
                                        if(UImanager.Instance.iSaw_level<9){
                                          UImanager.Instance.iSaw_Stack++;
                                        }
                                        if(UImanager.Instance.Saw_Stack()){
                                           UImanager.Instance.iSaw_Stack=0;
                                           UImanager.Instance.iSaw_level++;
                                           if(UImanager.Instance.iSaw_level == 9){
                                              UImanager.Instance.buy_InApp_Saw_Upgrade();
                                           }
                                        }
                                        ShowReward = false;
                                        UImanager.Instance.Increse_ShowAd_count();
                                        UImanager.Instance.btn_Exit(); break;
      case ads_type.free_reward:       UImanager.Instance.Increse_iSam(5);
                                       EffectManager.Instance.CreateAdEffect_Ad(5);
                                       ShowReward = false;
                                       UImanager.Instance.Increse_ShowAd_count();
                                        break;
      case ads_type.skill_reward:      UImanager.Instance.Increse_iSam(5);
                                       EffectManager.Instance.CreateAdEffect_Item_Ad(5);
                                       ShowReward = false;
                                       UImanager.Instance.Increse_ShowAd_count();
                                        break;
      // Pays enemy_reward_value times 5, e.g. a value of 4 gives 20.
      case ads_type.enemy_reward:      UImanager.Instance.Increse_iSam(UImanager.Instance.enemy_reward_value*5);
                                       ShowReward = false;
                                       UImanager.Instance.Increse_ShowAd_count();
                                       UImanager.Instance.Exit_enemy_reward();
                                       UImanager.Instance.enemy_level_up = false;
                                       break;
      case ads_type.ax_reward:        UImanager.Instance.Increse_iSam(15);
                                       ShowReward = false;
                                       UImanager.Instance.Increse_ShowAd_count();
                                       UImanager.Instance.Exit_ax_reward();
                                       UImanager.Instance.ax_level_up = false;
                                       break;
      // Spends one ticket per dungeon run, free tickets before bought ones. Both counts are saved
      // to PlayerPrefs, and Dungeon_Sam doubles the wood earned and the damage text shown in the
      // dungeon.
      case ads_type.Dungeon_reward:    if(UImanager.Instance.Ticket_Count>0){
                                        UImanager.Instance.Ticket_Count--;
                                       }else if(UImanager.Instance.Buy_Ticket_Count>0){
                                        UImanager.Instance.Buy_Ticket_Count--;
                                       }
                                       PlayerPrefs.SetInt("Ticket_Count",UImanager.Instance.Ticket_Count);
                                       PlayerPrefs.SetInt("Buy_Ticket_Count",UImanager.Instance.Buy_Ticket_Count);
                                       DungeonManager.Instance.Dungeon_Sam = true;
                                       DungeonManager.Instance.In_Dungeon();
                                       ShowReward = false;
                                       break;
    }
    ShowReward = false;
    Change_Sound_State();
    tempType = ads_type.none;
  }

  private void Change_Sound_State(){
    // PlayerPrefs.GetInt returns 0 for a missing key, so sound counts as on unless a nonzero state
    // has been saved.
    if(PlayerPrefs.GetInt("Load_Effect_State")==0){
      SoundManager.Instance.Effect_State = true; }
    if(PlayerPrefs.GetInt("Load_BG_State")==0){
      SoundManager.Instance.Hit_source.clip = SoundManager.Instance.BG_Sound;
      SoundManager.Instance.Hit_source.Play(); }
    CloseReward = false;
  }

  public void Admob_Hide_Banner(){
    if(!bBannerLoaded)
      return;

    // Each hide call restarts the five-second window; Update keeps calling Admob_Show_Banner while
    // bBanner_Hide is set.
    fBanner_Hide_Time =0f;
    bBanner_Hide = true;

    bannerView.Hide();
  }

  public void Admob_Show_Banner(){
    fBanner_Hide_Time += Time.deltaTime;

    

    // The banner returns on the first frame after the accumulated time passes 5 s, roughly 300
    // frames at 60 fps.
    if(fBanner_Hide_Time > fBanner_Hide_Time_End){
      bBanner_Hide = false;
      fBanner_Hide_Time =0f;

      bannerView.Show();
    }
  }







}

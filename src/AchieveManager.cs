/*
 * Tracks tiered achievements for eight player stats and pays a reward each time the player claims
 * a tier. Update_Achieve_Data copies the current stats from UImanager into the pre_ fields. The
 * btn_reward_ handlers compare those copies against each goal, so progress becomes claimable only
 * after that copy is refreshed. A successful claim spawns an effect, adds one to com_achieve, pays
 * through Increse_iSam and raises that goal to its next tier. It then redraws every label and the
 * completion slider through Label_Update.
 */
using UnityEngine;
using Firebase.Analytics;

public class AchieveManager : MonoBehaviour {
    private static AchieveManager _instance = null;
    public UILabel achieve_label,reward_0_label,reward_1_label,reward_2_label,reward_3_label,reward_4_label,reward_5_label,reward_6_label,reward_7_label;
    public UISlider achieve_slider;
    private Vector3 pos;
    /// <summary>
    /// Snapshot of UImanager's stats taken by Update_Achieve_Data; the reward checks read these
    /// copies, not the live values.
    /// </summary>
    private int pre_Enemy_level,pre_Weapon_level,pre_Critical_level,pre_Muscle_level,pre_HTU_level,pre_Dia;
    private int pre_BBong_count,pre_Helper_count,pre_ShowAd_count;

    /// <summary>
    /// Starting goals; each claim raises one goal by its own step until it reaches its cap (18,
    /// 150, 30, 610, 550, 1001), which marks that stat as finished.
    /// </summary>
    public int goal_Enemy_level = 2, goal_Weapon_level = 10, goal_Critical_level = 5, goal_Muscle_level = 10, goal_HTU_level = 10, goal_Dia = 10;
    public int goal_BBong_count = 50, goal_Helper_count = 50, goal_ShowAd_count = 50;
    public int com_achieve, all_achieve;
    float achieve_Per;

    public int GPGS_Sam;

    /// <summary>
    /// Looks the component up in the scene on first use and caches it; if none exists it logs an
    /// error and returns null, and the search runs again on the next access.
    /// </summary>
    public static AchieveManager Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(AchieveManager)) as AchieveManager;
                if (_instance == null) {
                    Debug.LogError("_instance == null");
                }
            }
            return _instance;
        }
    }

    // Use this for initialization
    void Start () {
        // With the default starting goals the tiers add up to 164: enemy 16 (goals 2 to 17),
        // weapon 14, critical 5, muscle 60, HTU 54, and 5 for each of the three counters.
        all_achieve = 164;
    }
	
	/// <summary>
	/// Must run before the reward buttons are pressed, because they compare against the values
	/// copied here; it also refreshes every label.
	/// </summary>
	public void Update_Achieve_Data () {
            pre_Enemy_level       =(int)UImanager.Instance.iEnemyLevel;
            pre_Weapon_level      =UImanager.Instance.iWeaponLevel;
            pre_Critical_level    =UImanager.Instance.critical_level;
            pre_Muscle_level      =UImanager.Instance.muscleLevel;
            pre_HTU_level         =UImanager.Instance.htulevel;
            pre_BBong_count       =UImanager.Instance.BBong_count;
            pre_Helper_count      =UImanager.Instance.Helper_count;
            pre_ShowAd_count      =UImanager.Instance.ShowAd_count;
            achieve_Per = (float)com_achieve/all_achieve * 100f;
         Label_Update();
    }
    
    void Label_Update(){
         // Example: 40 of 164 tiers completed gives about 24.4%; the value is clamped at 100 so
         // the slider never exceeds 1.
         achieve_Per = (float)com_achieve/all_achieve * 100f;
        if(achieve_Per >= 100f) {
            achieve_Per = 100f;
        } 
         achieve_label.text = string.Format("{0:0.#}", achieve_Per)+"%";
         achieve_slider.value = achieve_Per/100f;      
          
     // A goal equal to its cap means every tier of that stat has been claimed, so the label shows
     // the current value against "*" instead of a target, e.g. weapon goal 150 shows "143 / *".
     if(goal_Enemy_level < 18)  {
      reward_0_label.text = pre_Enemy_level.ToString()+" / "+goal_Enemy_level.ToString();
     }
     if(goal_Enemy_level == 18)  {
      reward_0_label.text = pre_Enemy_level.ToString()+" / *";
     }
     if(goal_Weapon_level < 150)  {
      reward_1_label.text = pre_Weapon_level.ToString()+" / "+goal_Weapon_level.ToString();
     }
     if(goal_Weapon_level == 150)  {
      reward_1_label.text = pre_Weapon_level.ToString()+" / *";
     }
     if(goal_Critical_level < 30)  {
      reward_2_label.text = pre_Critical_level.ToString()+" / "+goal_Critical_level.ToString();
     }
     if(goal_Critical_level == 30)  {
      reward_2_label.text = pre_Critical_level.ToString()+" / *";
     }
     if(goal_Muscle_level < 610)  {
      reward_3_label.text = pre_Muscle_level.ToString()+" / "+goal_Muscle_level.ToString();
     }
     if(goal_Muscle_level == 610)  {
      reward_3_label.text = pre_Muscle_level.ToString()+" / *";
     }
     if(goal_HTU_level < 550)  {
      reward_4_label.text = pre_HTU_level.ToString()+" / "+goal_HTU_level.ToString();
     }
     if(goal_HTU_level == 550)  {
      reward_4_label.text = pre_HTU_level.ToString()+" / *";
     }
     // The counter goals go 50, 100, 200, 500, 1000 and end at 1001, one past the last real tier,
     // which is the value that marks them finished.
     if(goal_BBong_count < 1001)  {
      reward_5_label.text = pre_BBong_count.ToString()+" / "+goal_BBong_count.ToString();
     }
     if(goal_BBong_count == 1001)  {
      reward_5_label.text = pre_BBong_count.ToString()+" / *";
     }     
     if(goal_Helper_count < 1001)  {
      reward_6_label.text = pre_Helper_count.ToString()+" / "+goal_Helper_count.ToString();
     }
     if(goal_Helper_count == 1001)  {
      reward_6_label.text = pre_Helper_count.ToString()+" / *";
     }
     if(goal_ShowAd_count < 1001)  {
      reward_7_label.text = pre_ShowAd_count.ToString()+" / "+goal_ShowAd_count.ToString();
     } 
     if(goal_ShowAd_count == 1001)  {
      reward_7_label.text = pre_ShowAd_count.ToString()+" / *";
     }          
    }    

    /// <summary>
    /// Each press pays for one tier only, so a stat far ahead of its goal needs several presses:
    /// with enemy level 5 and goal 2, presses at goals 2, 3, 4 and 5 succeed and leave the goal at
    /// 6.
    /// </summary>
    public void btn_reward_0() {
      if(pre_Enemy_level >= goal_Enemy_level && goal_Enemy_level < 18) {
        // pos places the effect over this reward's column; the columns sit 370 units apart, from x
        // 0 to 2600.
        pos.x=0; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,5);
        com_achieve++;
        goal_Enemy_level++;
        UImanager.Instance.Increse_iSam(5);
        Label_Update();
      }
    }
    public void btn_reward_1() {
      if(pre_Weapon_level >= goal_Weapon_level && goal_Weapon_level < 150) {
        pos.x=380; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,1);
        com_achieve++;
        goal_Weapon_level+=10;
        UImanager.Instance.Increse_iSam(1);
        Label_Update();
      }
    }
    public void btn_reward_2() {
      if(pre_Critical_level >= goal_Critical_level && goal_Critical_level < 30) {
        pos.x=750; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,1);
        com_achieve++;
        goal_Critical_level+=5;
        UImanager.Instance.Increse_iSam(1);
        Label_Update();
      }
    }
    public void btn_reward_3() {
      if(pre_Muscle_level >= goal_Muscle_level && goal_Muscle_level < 610) {
        pos.x=1120; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,1);
        com_achieve++;
        goal_Muscle_level+=10;
        UImanager.Instance.Increse_iSam(1);
        Label_Update();
      }
    }
    public void btn_reward_4() {
      if(pre_HTU_level >= goal_HTU_level && goal_HTU_level < 550) {
        pos.x=1490; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,1);
        com_achieve++;
        goal_HTU_level+=10;
        UImanager.Instance.Increse_iSam(1);
        Label_Update();
      }
    }
    public void btn_reward_5() {
      if(pre_BBong_count >= goal_BBong_count && goal_BBong_count < 1001) {
        pos.x=1860; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,30);
        com_achieve++;
        UImanager.Instance.Increse_iSam(30);
        // The chain is else-if so one claim moves the goal a single step; 1000 becomes 1001, which
        // fails the < 1001 guard and closes the tier.
        if(goal_BBong_count==50) { goal_BBong_count = 100;
        } else if(goal_BBong_count==100) { goal_BBong_count = 200;
        } else if(goal_BBong_count==200) { goal_BBong_count = 500;
        } else if(goal_BBong_count==500) { goal_BBong_count = 1000;
        } else if(goal_BBong_count==1000) { goal_BBong_count+=1;
        }
        Label_Update();
      }
    }
    public void btn_reward_6() {
      if(pre_Helper_count >= goal_Helper_count && goal_Helper_count < 1001) {
        pos.x=2230; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,30);
        com_achieve++;
        UImanager.Instance.Increse_iSam(30);
        if(goal_Helper_count==50){ goal_Helper_count = 100;
        } else if(goal_Helper_count==100) { goal_Helper_count = 200;
        } else if(goal_Helper_count==200) { goal_Helper_count = 500;
        } else if(goal_Helper_count==500) { goal_Helper_count = 1000;
        } else if(goal_Helper_count==1000) { goal_Helper_count+=1;
        }
        Label_Update();
      }
    }
    public void btn_reward_7() {
      if(pre_ShowAd_count >= goal_ShowAd_count && goal_ShowAd_count < 1001) {
        pos.x=2600; pos.y=-120;
        EffectManager.Instance.CreateAchieveEffect(pos,30);
        com_achieve++;
        UImanager.Instance.Increse_iSam(30);
        if(goal_ShowAd_count==50) { goal_ShowAd_count = 100;
        } else if(goal_ShowAd_count==100) { goal_ShowAd_count = 200;
        } else if(goal_ShowAd_count==200) { goal_ShowAd_count = 500;
        } else if(goal_ShowAd_count==500) { goal_ShowAd_count = 1000;
        } else if(goal_ShowAd_count==1000) { goal_ShowAd_count+=1;
        }
        Label_Update();
      }
    }

    /// <summary>
    /// Only opens GPGSManager's achievement screen; the local tiers are left unchanged.
    /// </summary>
    public void btn_GPGS_achieve() {
        GPGSManager.Instance.ShowGooglePlayAchievement();
    }
}

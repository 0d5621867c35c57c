/*
 * Runs the bird helper's timed attack each frame while UImanager.Instance.bBirdHelper is set.
 * Update picks the attack interval from UImanager.Instance.HelperType and hands the active run to
 * StartEventBridHelper. That method keeps two timers: a short one that flips the sprite between
 * attack and idle, and a long one that ends the run. Each attack adds points, may raise iHitCount,
 * and spawns an effect. At the end of a run it can start the same helper tier again.
 */
using UnityEngine;

public class Helper : MonoBehaviour
{
    float BirdAniTime;

    public UISprite BirdHelper;

    float BirdAttackTime;

    bool AttackAni = false;

    /// <summary>
    /// Update overwrites this every frame from HelperType, so this starting value only matters
    /// before the first Update.
    /// </summary>
    private float BirdAniTimeEnd = 0.2f;
	// Use this for initialization
    void Start()
    {
        BirdHelper.enabled = false;
	}
	
	// Update is called once per frame
    void Update()
    {
        // A higher tier attacks faster: type 1 every 0.2 s, type 2 every 0.1 s, and any other
        // value, 3 included, every 0.05 s.
        if (UImanager.Instance.HelperType == 1) //레벨1짜리
        {
            BirdAniTimeEnd = 0.2f;
        }
        else if (UImanager.Instance.HelperType == 2) //레벨2짜리
        {
            BirdAniTimeEnd = 0.1f;
        }
        else
        {
            BirdAniTimeEnd = 0.05f;
        }
        if (UImanager.Instance.bBirdHelper)
        {
            BirdHelper.enabled= true;
            StartEventBridHelper();
        }
	}

    void StartEventBridHelper()
    {
        BirdAniTime += Time.deltaTime;
        BirdAttackTime += Time.deltaTime;

        // The bar fills over the run's full length: with HelperTimeEnd 10 and HelperUp 5, each 0.5
        // s frame adds 0.5/15, so it nears 1 as the run ends.
        UImanager.Instance.Helper_Filter.fillAmount += 1.0f * Time.deltaTime / (UImanager.Instance.HelperTimeEnd + UImanager.Instance.HelperUp);

        // An attack fires once, then waits until BirdAniTime passes BirdAniTimeEnd; at 0.1 s that
        // is about ten attacks per second, capped by frame rate.
        if (AttackAni == false)
        {
            BirdHelper.spriteName = "enemy2";
            AttackAni = true;            

            UImanager.Instance.PointAdd();

            if (UImanager.Instance.bHelper_ad_bill)
            {
                // Entries 1 to 10 add their own value, so 4 adds 4; any other entry adds nothing.
                switch (UImanager.Instance.Helper_Ad_array[UImanager.Instance.iHelper_ad_bill_level,0])
                {
                    case 1:
                        UImanager.Instance.iHitCount += 1;
                        break;
                    case 2:
                        UImanager.Instance.iHitCount += 2;
                        break;
                    case 3:
                        UImanager.Instance.iHitCount += 3;
                        break;
                    case 4:
                        UImanager.Instance.iHitCount += 4;
                        break;
                    case 5:
                        UImanager.Instance.iHitCount += 5;
                        break;
                    case 6:
                        UImanager.Instance.iHitCount += 6;
                        break;
                    case 7:
                        UImanager.Instance.iHitCount += 7;
                        break;
                    case 8:
                        UImanager.Instance.iHitCount += 8;
                        break;
                    case 9:
                        UImanager.Instance.iHitCount += 9;
                        break;
                    case 10:
                        UImanager.Instance.iHitCount += 10;
                        break;
                }
            }

            EffectManager.Instance.CreateHelpDamageEffet();
        }

        
        if(BirdAniTime>BirdAniTimeEnd)
        {
            AttackAni = false;
            BirdAniTime = 0;
            BirdHelper.spriteName = "enemy1";

        }

        if(BirdAttackTime>UImanager.Instance.HelperTimeEnd + UImanager.Instance.HelperUp)
        {
            BirdAttackTime = 0;
            BirdHelper.enabled = false;
            UImanager.Instance.bBirdHelper = false;
            UImanager.Instance.Helper_Filter.fillAmount = 0;
            // Auto-use calls the button handler that matches the tier that just ended.
            if (UImanager.Instance.Auto_use_Helper)
            {
                if (UImanager.Instance.HelperType == 1)
                {
                    UImanager.Instance.btn_helper1();
                }
                if (UImanager.Instance.HelperType == 2)
                {
                    UImanager.Instance.btn_helper2();
                }
                if (UImanager.Instance.HelperType == 3)
                {
                    UImanager.Instance.btn_helper3();
                }
            }
            
        }
    }
}

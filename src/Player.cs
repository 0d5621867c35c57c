using UnityEngine;

/// <summary>
/// The woodcutter in GameScene: a touch chops once, burning mode chops by itself once every attack
/// delay, and the store's wear buttons equip an unlocked axe.
/// </summary>
public class Player : MonoBehaviour
{
    private static Player _instance = null;

    public UISprite Weapon;
    public UISprite Character;
    public GameObject ICE_Effect;

    public int Show_Weapon = 1;
    public float HitdelayTime = 2.15f;
    public float bruningTimeEnd = 10f;

    private float burningTime;
    private float attackTime;

    public static Player Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(Player)) as Player;
                if (_instance == null)
                    Debug.LogError("_instance == null");
            }
            return _instance;
        }
    }

    void Start()
    {
        // -2 is the ice axe; any other value is an axe level.
        Show_Weapon = UImanager.Instance.Show_Weapon;
        Set_Weapon_Image_Idle();
        OnOff_ICE_Effect();
    }

    void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began && UImanager.Instance.bTouch
                && !UImanager.Instance.newDialog && !UImanager.Instance.State_Show_Notice)
            {
                Chop();
            }
        }

        if (UImanager.Instance.burningMode)
        {
            Burning();
        }
    }

    void Chop()
    {
        UImanager.Instance.PointAdd();
        // The saw upgrade adds its hits while burning, as Helper adds its bill upgrade's.
        if (UImanager.Instance.bactive_Upgrade_Saw && UImanager.Instance.burningMode)
        {
            UImanager.Instance.iHitCount += UImanager.Instance.Upgrade_Saw_Array[UImanager.Instance.iSaw_level, 0];
        }
        EffectManager.Instance.CreateDamageEffet();
        SoundManager.Instance.Hit_Sound_Play();
        Set_Weapon_Image_Hit();
    }

    void Burning()
    {
        burningTime += Time.deltaTime;
        attackTime += Time.deltaTime;
        UImanager.Instance.Auto_Filter.fillAmount = burningTime / bruningTimeEnd;

        if (attackTime >= HitdelayTime)
        {
            attackTime = 0;
            Chop();
        }

        // Like the helper and the ax boost, a run that ends starts again with the same type while
        // auto use is on.
        if (burningTime > bruningTimeEnd)
        {
            burningTime = 0;
            attackTime = 0;
            UImanager.Instance.burningMode = false;
            UImanager.Instance.Auto_Filter.fillAmount = 0;
            if (UImanager.Instance.Auto_use_Auto)
            {
                if (UImanager.Instance.Auto_Type == 1)
                {
                    UImanager.Instance.btn_auto10();
                }
                if (UImanager.Instance.Auto_Type == 2)
                {
                    UImanager.Instance.btn_auto60();
                }
                if (UImanager.Instance.Auto_Type == 3)
                {
                    UImanager.Instance.btn_auto300();
                }
            }
        }
    }

    public void Update_delayTime()
    {
        HitdelayTime = UImanager.Instance.HitdelayTime;
    }

    /// <summary>
    /// Handles the store's btn_wear1..143 and btn_wear_ICE by the name of the pressed button.
    /// </summary>
    public void btn_wear()
    {
        string name = UIButton.current.name;
        if (name.Equals("btn_wear_ICE"))
        {
            if (UImanager.Instance.summer_event_buy != 1)
            {
                UImanager.Instance.btn_Ad();
                return;
            }
            Show_Weapon = -2;
        }
        else
        {
            Show_Weapon = int.Parse(name.Substring("btn_wear".Length));
        }
        UImanager.Instance.Update_Show_Weapon();
        WeaponChange();
        Set_Weapon_Image_Idle();
    }

    public void WeaponChange()
    {
        Weapon.spriteName = "item" + Show_Weapon;
    }

    public void Set_Weapon_Image_Idle()
    {
        Weapon.spriteName = "item" + Show_Weapon;
        Character.spriteName = "player_idle";
    }

    /// <summary>
    /// Shows the swing for a moment, then the idle image again.
    /// </summary>
    public void Set_Weapon_Image_Hit()
    {
        Weapon.spriteName = "item" + Show_Weapon + "_hit";
        Character.spriteName = "player_hit";
        CancelInvoke("Set_Weapon_Image_Idle");
        Invoke("Set_Weapon_Image_Idle", 0.1f);
    }

    public void OnOff_ICE_Effect()
    {
        ICE_Effect.SetActive(Show_Weapon == -2);
    }
}

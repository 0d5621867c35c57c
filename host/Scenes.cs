// The start's part of the engine: in place of the engine's scene files, each builder creates the
// scene's scripts, the objects their public fields name, and the prefabs they instantiate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The Engine builds a scene by calling the builder that Register gave it for that name.
/// Program.Click checks Buttons before it calls any handler.
/// </summary>
public static class Scenes
{
    // Components that the scripts ask a field's object for, besides the field's own type.
    static readonly Dictionary<string, Type[]> Extras = new Dictionary<string, Type[]>
    {
        { "btn_htu", new[] { typeof(UIButton) } }, { "btn_criticalup", new[] { typeof(UIButton) } },
        { "btn_asu", new[] { typeof(UIButton) } }, { "btn_MuscleUp", new[] { typeof(UIButton) } },
        { "btn_EffectSound_On", new[] { typeof(UIToggle) } }, { "btn_EffectSound_Off", new[] { typeof(UIToggle) } },
        { "btn_BGSound_On", new[] { typeof(UIToggle) } }, { "btn_BGSound_Off", new[] { typeof(UIToggle) } },
        { "BBong", new[] { typeof(BoxCollider) } }, { "Auto", new[] { typeof(BoxCollider) } }, { "Helper", new[] { typeof(BoxCollider) } },
        { "LabelEffect", new[] { typeof(UILabel), typeof(TweenAlpha), typeof(TweenPosition) } },
        { "AchieveEffect", new[] { typeof(UISprite), typeof(TweenAlpha) } },
        { "Ax_Panel", new[] { typeof(UIScrollView) } },
    };

    /// <summary>
    /// Field names whose objects Fill creates inactive, matched in every script. Program's click
    /// refuses such an object as not on screen, and show skips it, until game code activates it.
    /// </summary>
    static readonly HashSet<string> Hidden = new HashSet<string>
    {
        "BBong60", "BBong180", "BBong300", "Auto10", "Auto60", "Auto300", "Helper1", "Helper2", "Helper3",
        "already_buy_set_package", "already_buy_set_package_inStore", "already_buy_starter_package",
        "LabelEffect", "AchieveEffect", "ICE_Effect",
    };

    // The handlers that each scene's buttons call, in place of the scene files' click lists: the
    // start's `click` presses only these. Store callbacks and the steps the game runs itself after
    // its checks are no button's.
    public static readonly Dictionary<string, string[]> Buttons = new Dictionary<string, string[]>
    {
        { "LobbyScene", new[] {
            "LobbyManager.Change_Language", "LobbyManager.Change_Logo", "LobbyManager.btn_Start", "LobbyManager.btn_Help",
            "LobbyManager.btn_Option", "LobbyManager.btn_More_Game", "LobbyManager.btn_Quit", "LobbyManager.btn_Language",
            "LobbyManager.e_On", "LobbyManager.e_Off", "LobbyManager.bg_On", "LobbyManager.bg_Off", "LobbyManager.btn_Save",
            "LobbyManager.btn_no", "LobbyManager.btn_close", "LobbyManager._Test_SaveToCloud", "LobbyManager._Test_LoadFromCloud",
            "LobbyManager.btn_ad_inhouse", "LobbyManager.Link_Naver_Cafe", "LobbyManager.Link_FaceBook",
            "LobbyManager.Link_Twitter", "LobbyManager.Link_PrivacyPolicy",
        } },
        { "GameScene", new[] {
            "UImanager.btn_facebook", "UImanager.onClick_inhouse1", "UImanager.onClick_inhouse2", "UImanager.OnChangeTab",
            "UImanager.btn_Hide_InApp_Notice", "UImanager.Today_Hide_Check", "UImanager.btn_Store", "UImanager.btn_right",
            "UImanager.btn_left", "UImanager.btn_ax_Upgrade", "UImanager.btn_Item", "UImanager.btn_Skill", "UImanager.btn_Achieve",
            "UImanager.btn_Ad", "UImanager.btn_Check_Auto_Panel", "UImanager.btn_link_cafe", "UImanager.btn_Exit",
            "UImanager.Exit_enemy_reward", "UImanager.Exit_ax_reward", "UImanager.btn_Home", "UImanager.btn_Back_Lobby",
            "UImanager.btn_CreticalUp", "UImanager.btn_MusCleUp", "UImanager.btn_attack_speed_up", "UImanager.btn_HelperTimeUp",
            "UImanager.btn_ax_up", "UImanager.btn_bbong60", "UImanager.btn_bbong180", "UImanager.btn_bbong300", "UImanager.btn_auto",
            "UImanager.btn_auto10", "UImanager.btn_auto60", "UImanager.btn_auto300", "UImanager.btn_helper_list",
            "UImanager.btn_helper", "UImanager.btn_helper1", "UImanager.btn_helper2", "UImanager.btn_helper3",
            "UImanager.btn_buy_bbong", "UImanager.btn_buy_auto", "UImanager.btn_buy_helper", "UImanager.Set_Upgrade_Saw",
            "UImanager.btn_Upgrade_Saw_Sansam", "UImanager.btn_game_helper_bill_up", "UImanager.btn_helper_billup_sansam",
            "UImanager.Just_reward", "UImanager.shop_sam_3300", "UImanager.shop_sam_5500", "UImanager.shop_sam_9900",
            "UImanager.shop_sam_33000", "UImanager.shop_sam_55000", "UImanager.shop_sam_starter_package",
            "UImanager.Buy_Starter_Package_InNotice", "UImanager.shop_saw_package", "UImanager.shop_bill_up_package",
            "UImanager.shop_set_package", "UImanager.Buy_Set_Package_InNotice", "UImanager.hotItem_Button",
            "UImanager.shop_ticket_1", "UImanager.shop_ticket_2", "UImanager.shop_spc_4", "UImanager.Buy_Event_Package_InNotice",
            "UImanager.btn_coupon", "UImanager.btn_coupon_eixt", "UImanager.btn_Coupon_OK", "UImanager.coupon_info_exit",
            "UImanager.Panel_on", "UImanager.btn_In_Dungeon", "UImanager.btn_In_Ad_Dungeon", "UImanager.Set_Buy_Ticket_Panel",
            "UImanager.Close_Buy_Ticket_Panel", "UImanager.Close_InApp_1", "UImanager.Close_InApp_2", "UImanager.Show_InApp_Event",
            "UImanager.Close_InApp_Event", "UImanager.Close_Get_Ax",
            "AdManager.RewardviewAdshow", "AdManager.interstitialAdshow", "AdManager.ShowAdmoborHeyjap",
            "AchieveManager.btn_reward_0", "AchieveManager.btn_reward_1", "AchieveManager.btn_reward_2",
            "AchieveManager.btn_reward_3", "AchieveManager.btn_reward_4", "AchieveManager.btn_reward_5",
            "AchieveManager.btn_reward_6", "AchieveManager.btn_reward_7", "AchieveManager.btn_GPGS_achieve", "Player.btn_wear",
        } },
        { "Dungeon", new[] { "DungeonTree.go_GameScene" } },
        { "Inhouse", new[] { "Inhouse_Scene.btn_Inhouse", "Inhouse_Scene.Back_Lobby" } },
    };

    /// <summary>
    /// Program.Boot calls this after Engine.Reset and before it loads "LobbyScene", so the builders
    /// are registered again on every boot.
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene("LobbyScene", Lobby);
        Engine.RegisterScene("GameScene", Game);
        Engine.RegisterScene("Dungeon", Dungeon);
        Engine.RegisterScene("Inhouse", Inhouse);
    }

    static void Lobby()
    {
        Script<SoundManager>();
        // Only the AdManager's object gets DontDestroy here. SoundManager calls DontDestroyOnLoad
        // itself in its Awake.
        Script<AdManager>().gameObject.AddComponent<DontDestroy>();
        Script<IAP_Manager>();
        Script<GPGSManager>();
        Script<LobbyManager>();
    }

    static void Game()
    {
        // UImanager is built first because the loop below needs ui.StorePanel, which Fill has
        // already created by this point.
        UImanager ui = Script<UImanager>();
        Transform store = ui.StorePanel.transform;
        // Each axe from 1 to META_AXE_COUNT gets an item background, an image and a wear button
        // under the store. Player.btn_wear parses the number after "btn_wear", so "btn_wear12"
        // equips axe 12.
        for (int i = 1; i <= UImanager.META_AXE_COUNT; i++)
        {
            Child<UISprite>("Item" + i, store).spriteName = "item_bg";
            Child<UISprite>("Img" + i, store).spriteName = "item" + i;
            UISprite wear = Child<UISprite>("btn_wear" + i, store);
            wear.spriteName = "btn_wear";
            // The wear sprite and its label start disabled, so Program.Click reports such a button
            // as disabled until game code enables its sprite.
            wear.enabled = false;
            wear.gameObject.AddComponent<UIButton>();
            UILabel label = Child<UILabel>("label", wear.transform);
            label.text = Localization.Get("G_Ax_Btn_Equipment");
            label.enabled = false;
        }
        // The ice wear button and Ax_Panel are moved under the store. Their Path then includes the
        // store's name, so "show" with that name lists them too.
        ui.btn_wear_ICE.gameObject.AddComponent<UIButton>();
        ui.btn_wear_ICE.transform.parent = store;
        ui.Ax_Panel.transform.parent = store;

        // New is used instead of Script, so the prefabs are assigned first. Fill then skips those
        // non-null fields and creates only the rest.
        EffectManager effects = New<EffectManager>("EffectManager");
        effects.DamageEffect = DamageLabel<Effect>("DamageEffect");
        effects.HelpDamageEffect = DamageLabel<HelperDamage>("HelpDamageEffect");
        effects.AdEffect = GameObject.Prefab("AdEffect");
        effects.AdEffect.AddComponent<UISprite>();
        Fill(effects);

        Script<AchieveManager>();
        Script<Player>();
        Script<Helper>();
        Script<DungeonManager>();
    }

    /// <summary>
    /// Makes a prefab with a label, a position tween and a T whose public DamageText field points
    /// back at the prefab itself.
    /// </summary>
    static GameObject DamageLabel<T>(string name) where T : MonoBehaviour
    {
        GameObject prefab = GameObject.Prefab(name);
        prefab.AddComponent<UILabel>();
        prefab.AddComponent<TweenPosition>();
        FieldInfo text = typeof(T).GetField("DamageText");
        // AddComponent returns the new T, and SetValue writes the prefab into that component's
        // DamageText field.
        text.SetValue(prefab.AddComponent<T>(), prefab);
        return prefab;
    }

    static void Dungeon()
    {
        // The tree is placed at (410, 70) with the tag "Tree", sprite "18" and a 300 by 500
        // trigger box.
        DungeonTree tree = New<DungeonTree>("Tree");
        tree.tag = "Tree";
        tree.transform.localPosition = new Vector3(410, 70, 0);
        tree.gameObject.AddComponent<UISprite>().spriteName = "18";
        BoxCollider2D box = tree.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        // The Vector3 converts to the Vector2 size, so its z is dropped.
        box.size = new Vector3(300, 500, 0);
        // Fill runs after the tag, sprite and collider are set up and fills only the tree's public
        // fields that are still null.
        Fill(tree);

        // The thrown-axe prefab is tagged "Ax" and has a 60 by 60 trigger box and an alpha tween
        // of 0.5 seconds. Its DungeonAx gets a damage-text prefab with a label and position and
        // alpha tweens.
        GameObject ax = GameObject.Prefab("Ax");
        ax.tag = "Ax";
        ax.AddComponent<UISprite>();
        ax.AddComponent<TweenAlpha>().duration = 0.5f;
        BoxCollider2D axBox = ax.AddComponent<BoxCollider2D>();
        axBox.isTrigger = true;
        axBox.size = new Vector3(60, 60, 0);
        DungeonAx thrown = ax.AddComponent<DungeonAx>();
        thrown.DamageText = GameObject.Prefab("DamageText");
        thrown.DamageText.AddComponent<UILabel>();
        thrown.DamageText.AddComponent<TweenPosition>();
        thrown.DamageText.AddComponent<TweenAlpha>();

        // Fill is not called for the gun, so only the three fields set below have values: the axe
        // prefab, the tree's object and a bare "Gun" object.
        DungeonGun gun = New<DungeonGun>("DungeonGun");
        gun.Ax = ax;
        gun.Tree = tree.gameObject;
        gun.Gun = new GameObject("Gun");
    }

    static void Inhouse()
    {
        Script<Inhouse_Scene>();
    }

    /// <summary>
    /// The object is named after the type, for example "UImanager". Program.Click finds the script
    /// by its type, not by this name.
    /// </summary>
    static T Script<T>() where T : MonoBehaviour
    {
        T script = New<T>(typeof(T).Name);
        Fill(script);
        return script;
    }

    static T New<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T Child<T>(string name, Transform parent) where T : Component
    {
        // Child objects are made with New and then reparented, so each child has only the one
        // component T.
        T c = New<T>(name);
        c.transform.parent = parent;
        return c;
    }

    /// <summary>Each public object field left empty gets a new object named after the field.</summary>
    static void Fill(MonoBehaviour script)
    {
        // Only public instance fields are filled. A field that already holds a value, set by an
        // initializer or before Fill, is kept.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(script) != null) continue;
            // AudioClip is not a Component, so it cannot be added to an object. It gets a new clip
            // named after the field instead.
            if (f.FieldType == typeof(AudioClip))
            {
                f.SetValue(script, new AudioClip { name = f.Name });
                continue;
            }
            bool isObject = f.FieldType == typeof(GameObject);
            // Fields that are neither a GameObject nor a Component, such as numbers and strings,
            // are skipped.
            if (!isObject && !typeof(Component).IsAssignableFrom(f.FieldType)) continue;
            GameObject go = new GameObject(f.Name);
            go.transform.parent = script.transform;
            // Every GameObject already has a Transform, so a Transform field gets no added
            // component. Any other component field gets its own type added.
            if (!isObject && f.FieldType != typeof(Transform)) go.AddComponent(f.FieldType);
            // A GameObject field counts as a panel when its name contains "Panel", "panel" or
            // "Canvas", or is exactly "Clear". For example, "StorePanel" gets a UIPanel and starts
            // inactive, while "StartButton" gets a UISprite and a UIButton, because "utton"
            // matches both "Button" and "button".
            bool panel = f.Name.Contains("Panel") || f.Name.Contains("panel") || f.Name.Contains("Canvas") || f.Name == "Clear";
            if (isObject && panel) go.AddComponent<UIPanel>();
            else if (isObject)
            {
                go.AddComponent<UISprite>();
                if (f.Name.Contains("utton")) go.AddComponent<UIButton>();
            }
            // Extra types come from Extras by field name. Each is added only if the object lacks
            // it, so a type the field already has is never added twice.
            foreach (Type extra in Extras.TryGetValue(f.Name, out Type[] types) ? types : new Type[0])
                if (go.GetComponent(extra) == null) go.AddComponent(extra);
            // Panel GameObjects start closed, so Program's show prints "(open)" only for panels
            // that game code has activated. A component-typed field with a panel-like name stays
            // active.
            if (Hidden.Contains(f.Name) || (isObject && panel)) go.SetActive(false);
            // The stored value matches the field's type: the object itself, its transform or the
            // component of that type.
            f.SetValue(script, isObject ? (object)go : f.FieldType == typeof(Transform) ? go.transform : go.GetComponent(f.FieldType));
        }
    }
}

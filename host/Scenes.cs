// The start's part of the engine: in place of the engine's scene files, each builder creates the
// scene's scripts, the objects their public fields name, and the prefabs they instantiate.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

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

    static readonly HashSet<string> Hidden = new HashSet<string>
    {
        "BBong60", "BBong180", "BBong300", "Auto10", "Auto60", "Auto300", "Helper1", "Helper2", "Helper3",
        "already_buy_set_package", "already_buy_set_package_inStore", "already_buy_starter_package",
        "LabelEffect", "AchieveEffect", "ICE_Effect",
    };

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
        Script<AdManager>().gameObject.AddComponent<DontDestroy>();
        Script<IAP_Manager>();
        Script<GPGSManager>();
        Script<LobbyManager>();
    }

    static void Game()
    {
        UImanager ui = Script<UImanager>();
        Transform store = ui.StorePanel.transform;
        for (int i = 1; i <= UImanager.META_AXE_COUNT; i++)
        {
            Child<UISprite>("Item" + i, store).spriteName = "item_bg";
            Child<UISprite>("Img" + i, store).spriteName = "item" + i;
            UISprite wear = Child<UISprite>("btn_wear" + i, store);
            wear.spriteName = "btn_wear";
            wear.enabled = false;
            wear.gameObject.AddComponent<UIButton>();
            UILabel label = Child<UILabel>("label", wear.transform);
            label.text = Localization.Get("G_Ax_Btn_Equipment");
            label.enabled = false;
        }
        ui.btn_wear_ICE.gameObject.AddComponent<UIButton>();
        ui.btn_wear_ICE.transform.parent = store;
        ui.Ax_Panel.transform.parent = store;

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

    static GameObject DamageLabel<T>(string name) where T : MonoBehaviour
    {
        GameObject prefab = GameObject.Prefab(name);
        prefab.AddComponent<UILabel>();
        prefab.AddComponent<TweenPosition>();
        FieldInfo text = typeof(T).GetField("DamageText");
        text.SetValue(prefab.AddComponent<T>(), prefab);
        return prefab;
    }

    static void Dungeon()
    {
        DungeonTree tree = New<DungeonTree>("Tree");
        tree.tag = "Tree";
        tree.transform.localPosition = new Vector3(410, 70, 0);
        tree.gameObject.AddComponent<UISprite>().spriteName = "18";
        BoxCollider2D box = tree.gameObject.AddComponent<BoxCollider2D>();
        box.isTrigger = true;
        box.size = new Vector3(300, 500, 0);
        Fill(tree);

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

        DungeonGun gun = New<DungeonGun>("DungeonGun");
        gun.Ax = ax;
        gun.Tree = tree.gameObject;
        gun.Gun = new GameObject("Gun");
        gun.Gun.transform.localPosition = new Vector3(-300, 70, 0);
    }

    static void Inhouse()
    {
        Script<Inhouse_Scene>();
    }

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
        T c = New<T>(name);
        c.transform.parent = parent;
        return c;
    }

    /// <summary>Each public object field left empty gets a new object named after the field.</summary>
    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(AudioClip))
            {
                f.SetValue(script, new AudioClip { name = f.Name });
                continue;
            }
            bool isObject = f.FieldType == typeof(GameObject);
            if (!isObject && !typeof(Component).IsAssignableFrom(f.FieldType)) continue;
            GameObject go = new GameObject(f.Name);
            go.transform.parent = script.transform;
            if (!isObject && f.FieldType != typeof(Transform)) go.AddComponent(f.FieldType);
            bool panel = f.Name.Contains("Panel") || f.Name.Contains("panel") || f.Name.Contains("Canvas") || f.Name == "Clear";
            if (isObject && panel) go.AddComponent<UIPanel>();
            else if (isObject)
            {
                go.AddComponent<UISprite>();
                if (f.Name.Contains("utton")) go.AddComponent<UIButton>();
            }
            foreach (Type extra in Extras.TryGetValue(f.Name, out Type[] types) ? types : new Type[0])
                if (go.GetComponent(extra) == null) go.AddComponent(extra);
            if (Hidden.Contains(f.Name) || (isObject && panel)) go.SetActive(false);
            f.SetValue(script, isObject ? (object)go : f.FieldType == typeof(Transform) ? go.transform : go.GetComponent(f.FieldType));
        }
    }
}

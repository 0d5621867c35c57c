/*
 * Spawns UI feedback effects and is found lazily in the loaded scene through Instance. Damage
 * effects are new prefab instances. The label and achievement effects each reuse one scene object
 * by rewinding its tweens. The diamond effects copy the AdEffect prefab, pick a sprite named "Dia"
 * plus a count, and attach the copy under a reference transform at its origin.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour
{
    private static EffectManager _instance = null;
    public static EffectManager Instance
    {
        get
        {
            // Unity's overloaded bool test also treats a destroyed instance as missing, so a new
            // scene is searched again. If none is found, an error is logged and null is returned.
            if (!_instance)
            {
                _instance = FindObjectOfType(typeof(EffectManager)) as EffectManager;
                if (_instance == null)
                    Debug.LogError("뭐냐 이상함;;");
            }


            return _instance;
        }
    }

    public GameObject DamageEffect;
    public GameObject HelpDamageEffect;
    public GameObject LabelEffect;
    public GameObject AchieveEffect;
    public GameObject AdEffect;
    public GameObject AdEffectParent;
    public GameObject AdEffect2Parent;
    public GameObject fbEffect;

    private TweenPosition tp;

    public Transform eff_zero; 


    public void CreateDamageEffet()
    {
        Instantiate(DamageEffect);
    }

    public void CreateHelpDamageEffet()
    {
        Instantiate(HelpDamageEffect);
    }

    public void CreateLabelEffect()
    {
        LabelEffect.SetActive(true);
        // Rewinding both tweens before playing them restarts the fade and the move even if the
        // label is still showing from an earlier call.
        LabelEffect.GetComponent<TweenAlpha>().ResetToBeginning();
        LabelEffect.GetComponent<TweenPosition>().ResetToBeginning();
        LabelEffect.GetComponent<TweenAlpha>().Play(true);
        LabelEffect.GetComponent<TweenPosition>().Play(true);
        // "n0" adds group separators and drops decimals, so 1500 shows as "- 1,500" in an English
        // culture.
        LabelEffect.GetComponent<UILabel>().text = "- " + UImanager.Instance.needIpoint.ToString("n0");
    }

    public void CreateAchieveEffect(Vector3 pos, int count)
    {
        AchieveEffect.SetActive(true);
        // The count chooses the sprite, so 5 selects "Dia5".
        AchieveEffect.GetComponent<UISprite>().spriteName = "Dia" + count.ToString();
        Vector3 pos2 = pos;
        pos2.y +=60f;
        // Begin starts from the object's current position, so from and to are set again to make
        // the 2.5-second rise always run from pos to 60 units above it.
        tp =TweenPosition.Begin(AchieveEffect, 2.5f, pos2);
        tp.from = pos;
        tp.to = pos2;
        AchieveEffect.GetComponent<TweenAlpha>().ResetToBeginning();
        AchieveEffect.transform.position = pos;
        AchieveEffect.GetComponent<TweenAlpha>().Play(true);
    }



    public void CreateAdEffect_Ad(int count)
    {
        GameObject adeffect = Instantiate(AdEffect);
        adeffect.GetComponent<UISprite>().spriteName = "Dia" + count.ToString();
        // Depth 444 draws the copy above widgets of lower depth in the same panel.
        adeffect.GetComponent<UISprite>().depth = 444;

        //복사된 프리팹의 parent는 참조와 동일한 위치로.
        adeffect.transform.parent = eff_zero;

        //복사된 프리팹과 참조의 pos,scale이 같아지도록.
        adeffect.transform.localPosition = Vector3.zero;
        adeffect.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// Takes the same steps as CreateAdEffect_Ad.
    /// </summary>
    public void CreateAdEffect_Item_Ad(int count)
    {
        GameObject adeffect = Instantiate(AdEffect);
        adeffect.GetComponent<UISprite>().spriteName = "Dia" + count.ToString();
        adeffect.GetComponent<UISprite>().depth = 444;

        //복사된 프리팹의 parent는 참조와 동일한 위치로.
        adeffect.transform.parent = eff_zero;

        //복사된 프리팹과 참조의 pos,scale이 같아지도록.
        adeffect.transform.localPosition = Vector3.zero;
        adeffect.transform.localScale = Vector3.one;
    }
    public void CreatefbEffect()
    {
        // Copies the AdEffect prefab with the fixed sprite "Dia10" and puts it under fbEffect
        // instead of eff_zero.
        GameObject adeffect = Instantiate(AdEffect);
        adeffect.GetComponent<UISprite>().spriteName = "Dia" +10.ToString();
        adeffect.GetComponent<UISprite>().depth = 444;

        //복사된 프리팹의 parent는 참조와 동일한 위치로.
        adeffect.transform.parent = fbEffect.transform;

        //복사된 프리팹과 참조의 pos,scale이 같아지도록.
        adeffect.transform.localPosition = Vector3.zero;
        adeffect.transform.localScale = Vector3.one;
    }
}

/*
 * Shows a helper's floating damage number. On Start it tweens the label for one second, from near
 * x 80 toward a random point above it: red and higher for a critical hit, white otherwise. The
 * first Update schedules the label's removal after one second and removes this component.
 */
using UnityEngine;

using UnityEngine.UI;
public class HelperDamage : MonoBehaviour
{
    public GameObject DamageText;
    private int RandFrom;
    private int Randto;
    public HelperDamage()
    {
    }

    void Start()
    {
       
        // This runs in any scene. A critical text rises to y 90 instead of 70, with x at 80 +
        // [-80, 79].
        if (UImanager.Instance.bCretical) // 치명타 확률 였을때 
        {
            RandFrom = Random.Range(-20, 20);
            Randto = Random.Range(-80, 80);

            DamageText.GetComponent<TweenPosition>().from = new Vector3( 80 + RandFrom, 10f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3( 80 + Randto, 90.0f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ff0000]");

            // Unless bax_up is set, the critical flag is used up, so it colors one number.
            if (!UImanager.Instance.bax_up)
            {
                UImanager.Instance.bCretical = false;
            }
        }
        else // 일반 공격 시
        {
            RandFrom = Random.Range(-20, 20);
            Randto = Random.Range(-40, 40);

            DamageText.GetComponent<TweenPosition>().from = new Vector3( 80 + RandFrom, 10f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3( 80 + Randto, 70.0f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ffffff]");
        }
    }

    void Update()
    {
        Destroy(DamageText, 1f);
        Destroy(this);
    }

    public string GetThousandCommaText(string color)
    {
        string text;
        // While bHelper_ad_bill is set, the helper ad bonus for the current level is added in a
        // blue tag.
        if ( !UImanager.Instance.bHelper_ad_bill)
        {
            text = color + "+" + UImanager.Instance.DumpAddPoint.ToString("#,###");
        }
        else
        {
            text = color + "+" + UImanager.Instance.DumpAddPoint.ToString("#,###") + "[4FDFF4FF]" + "(+" + UImanager.Instance.Helper_Ad_array[UImanager.Instance.iHelper_ad_bill_level, 0] + ")";
        }

        // The number itself takes the thousands separators, e.g. 12345 shows "+12,345".
        return text;
    }
}

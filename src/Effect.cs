/*
 * Builds one floating damage number. On Start, and only in "GameScene", it picks a random start
 * and end point for a one-second NGUI position tween and writes the gained points into the label:
 * red for a critical hit, white otherwise. Burning mode uses wider target ranges shifted to the
 * right. The first Update schedules the label's removal after one second, matching the tween, and
 * removes this component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;

public class Effect : MonoBehaviour
{
    public GameObject DamageText;
    void Start()
    {


        string curScene = SceneManager.GetActiveScene().name;

        if (curScene == "GameScene")
        {
            if ( !UImanager.Instance.burningMode )
            {
                Ax_Attack();
            }
            else
            {
                burnning_Attack();
            }
        }
    }

    void Update()
    {
        // Destroy(this) removes the component at the end of the frame, so this timed destroy is
        // scheduled only once.
        Destroy(DamageText, 1f);
        Destroy(this);
    }

    public string GetThousandCommaText(string color)
    {
        string text;

        // The saw upgrade bonus is added in a blue tag only when the saw upgrade is active and
        // burning mode is on.
        if (UImanager.Instance.bactive_Upgrade_Saw && UImanager.Instance.burningMode)
        {
            text = color + "+" + UImanager.Instance.DumpAddPoint.ToString("#,###") + "[4FDFF4FF]" + "(+" + UImanager.Instance.Upgrade_Saw_Array[UImanager.Instance.iSaw_level, 0] + ")";
        }
        else
        {
            // Under "#,###" a value of 0 formats as an empty string, so the label reads just "+".
            text = color + "+" + UImanager.Instance.DumpAddPoint.ToString("#,###");
        }
        
        // The number itself takes the thousands separators, e.g. 12345 shows "+12,345".
        return text;
    }

    void Ax_Attack()
    {
       
        if ( UImanager.Instance.bCretical ) // 치명타 확률 였을때 
        {
            // Integer Random.Range leaves out its upper bound, so the start x is 20 + [-20, 19],
            // or 0 to 39. A critical text flies to x 20 + [-80, 79] at y -10, higher than the -90
            // a normal hit reaches.
            int RanValue = Random.Range(-20, 20);
            int RandTo = Random.Range(-80, 80);

            DamageText.GetComponent<TweenPosition>().from = new Vector3( 20 + RanValue, -144f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3(20+ RandTo, -10.0f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ff0000]");
            
            // Unless bax_up is set, the critical flag is used up here, so one critical roll colors
            // only one number.
            if ( !UImanager.Instance.bax_up)
            {
                UImanager.Instance.bCretical = false;
            }
        }
        else // 일반 공격 시
        {
            int RanValue = Random.Range(-20, 20);
            int RandTo = Random.Range(-40, 40);

            DamageText.GetComponent<TweenPosition>().from = new Vector3( 20 + RanValue, -144f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3( 20 + RandTo, -90.0f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ffffff]");
        }
    }

    void burnning_Attack()
    {
        if (UImanager.Instance.bCretical) // 치명타 확률 였을때 
        {
            int RanValue = Random.Range(-20, 20);
            // In burning mode a critical hit lands at x 40 to 559 on y -70, and a normal hit at x
            // 70 to 299 on y -90.
            int RandTo = Random.Range(20, 560);

            DamageText.GetComponent<TweenPosition>().from = new Vector3(20 + RanValue, -144.0f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3(20 + RandTo, -70f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ff0000]");

            if (!UImanager.Instance.bax_up)
            {
                UImanager.Instance.bCretical = false;
            }
        }
        else // 일반 공격 시
        {
            int RanValue = Random.Range(-20, 20);
            int RandTo = Random.Range(50, 280);

            DamageText.GetComponent<TweenPosition>().from = new Vector3(20 + RanValue, -144f, 0);
            DamageText.GetComponent<TweenPosition>().to = new Vector3(20 + RandTo, -90.0f, 0);
            DamageText.GetComponent<TweenPosition>().duration = 1f;
            DamageText.GetComponent<TweenPosition>().Play(true);
            DamageText.GetComponent<UILabel>().text = GetThousandCommaText("[ffffff]");
        }
    }
}

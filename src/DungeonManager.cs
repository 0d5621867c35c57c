/*
 * Keeps one dungeon session alive across scene loads. Entering takes a snapshot of damage and
 * weapon level, resets the counters, switches the music and loads "Dungeon". Update runs a timer
 * that sets Dungeon_End once the time passes End_Time. Leaving loads "GameScene" and marks a
 * reward as pending, which Update retries every frame until a UImanager exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Experimental.Director;
using UnityEngine.UI;

public class DungeonManager : MonoBehaviour
{
    public static DungeonManager Instance = null;


    public int Damage;
    public int Weapon_Level;
    public long Dungeon_Wood;
    public int Hit_Count;

    public bool bDungeon_Check;

    public float Start_Time;
    public float End_Time = 60f;
    public bool Dungeon_End;
    public bool Dungeon_Sam;
    public int wait;

    bool Reward;

    void Awake()
    {
        // The first instance becomes Instance, and any later copy destroys its own GameObject.
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != null)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    void Update()
    {
        // In_Dungeon sets wait to 0, so the timer stays frozen until wait is raised above zero.
        if (bDungeon_Check && wait>0)
        {
            Start_Time += Time.deltaTime;

            // With the default End_Time of 60, the run ends on the first frame the total goes past
            // 60 seconds, and clearing bDungeon_Check stops the timer.
            if (Start_Time > End_Time)
            {
                Start_Time = 0f;
                bDungeon_Check = false;
                Dungeon_End = true;
            }
        }
        if(Reward)
        {
            Dungeon_Reward();
        }
    }

    public void In_Dungeon() // 던젼 들어가기
    {
        Damage = UImanager.Instance.Dungeon_Damage;
        Weapon_Level = Player.Instance.Show_Weapon;
        Start_Time = 0f;
        Hit_Count = 0;
        bDungeon_Check = true;
        wait = 0;

        if(SoundManager.Instance.BG_State==true)
        {
            SoundManager.Instance.Hit_source.clip = SoundManager.Instance.Dungeon_Sound;
            SoundManager.Instance.Hit_source.Play();
        }
        if (AdManager.instance != null)
        {
            AdManager.instance.bannerView.Destroy();
        }
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        SceneManager.LoadScene("Dungeon");

    }

    public void Go_GameScene() // 던젼에서 게임씬으로
    {
        Dungeon_End = false;
        Dungeon_Sam = false;
        Hit_Count = 0;
        wait = 0;
        if (SoundManager.Instance.BG_State == true)
        {
            SoundManager.Instance.Hit_source.clip = SoundManager.Instance.BG_Sound;
            SoundManager.Instance.Hit_source.Play();
        }
        if (AdManager.instance != null)
        {
            AdManager.instance.bannerView.Destroy();
        }

        SceneManager.LoadScene("GameScene");
        // LoadScene switches scenes only at the end of the frame, so the reward is paid later from
        // Update, once the new scene's UImanager can take it.
        Reward = true;
    }

    public void Dungeon_Reward() // 보상 지급
    {
        if (UImanager.Instance != null)
        {
            UImanager.Instance.iPoint += Dungeon_Wood;
            // Clearing the amount and the flag together means the same wood is never added on a
            // later frame.
            Dungeon_Wood = 0;
            Reward = false;
        }
    }
}

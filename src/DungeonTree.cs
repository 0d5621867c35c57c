/*
 * Runs the dungeon's tree: it shows the countdown or the start prompt, takes damage from axes,
 * moves to the next level when its HP runs out, and shows the clear panel once DungeonManager
 * reports the end. Each ax hit subtracts Damage from the HP, adds wood to DungeonManager and
 * pushes the tree aside for 0.15 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DungeonTree : MonoBehaviour {
    private bool Back;
    /// <summary>
    /// This Start_Time is only the knockback timer, separate from DungeonManager.Start_Time.
    /// </summary>
    private float Start_Time,End_Time = 0.15f;
    private long Tree_Hp;
    private int Tree_Level = 18;
    public UISlider UIHp;
    public UILabel Timmer;
    public GameObject Clear;
    public UILabel Clear_reward,Wood;
	// Use this for initialization
	
    void Awake(){
      Tree_Hp = 300000000;
    }

	void Start () {
	    
	}
	// Update is called once per frame
	void Update () {
        if (SceneManager.GetActiveScene().name == "Dungeon")
        {
            if (DungeonManager.Instance.wait > 0)
            {
                Timmer.transform.localPosition = new Vector3(0, 160, 0);
                Timmer.fontSize = 180;
                Timmer.color = new Color(0, 0, 0);
                Timmer.effectColor = new Color(1, 1, 1);
                // The countdown is 60 minus the whole seconds elapsed, e.g. 12.7 s shows "48".
                Timmer.text = (60 - (int)DungeonManager.Instance.Start_Time).ToString();
            }
            else
            {
                Timmer.transform.localPosition = new Vector3(0, 0, 0);
                Timmer.fontSize = 130;
                Timmer.color = new Color(1, 1, 1);
                Timmer.effectColor = new Color(0, 0, 0);
                Timmer.text = "Tap to start";
            }
        }

        if (Back)
        {
            Start_Time += Time.deltaTime;
            if (Start_Time > End_Time)
            {
                Start_Time = 0;
                transform.localPosition = new Vector3(410,70,0);
                Back = false;
            }
        }
        if (Tree_Hp <= 0) {

            SoundManager.Instance.Boss_Defeat_Sound_Play(Tree_Level);
            Tree_Level++;
            // Max HP is 300,000,000 times (level - 17): 300M at level 18, 600M at 19. The long
            // literal keeps the product in long, which matters from level 25, where it passes
            // int's limit.
            Tree_Hp = 300000000L * (Tree_Level - 17);
            GetComponent<UISprite>().spriteName = Tree_Level.ToString();
        }
        // The clear text and panel are set again every frame while Dungeon_End holds.
        if (DungeonManager.Instance.Dungeon_End){
          string wood_text = Localization.Get("G_DG_Clear_Info_1");
          string hits_text = Localization.Get("G_DG_Clear_Info_2");
          Clear_reward.text = wood_text + DungeonManager.Instance.Dungeon_Wood.ToString("n0")+"\n\n"+ hits_text + DungeonManager.Instance.Hit_Count.ToString("n0");
          Clear.SetActive(true);
        }
        // Fraction of the current level's HP left, e.g. 450M of 600M at level 19 gives 0.75.
        UIHp.value = (float)Tree_Hp / (300000000L*(Tree_Level-17));
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Ax" && !other.gameObject.GetComponent<DungeonAx>().Collisiontree)
        {
            SoundManager.Instance.Hit_Sound_Play();
            Add_Point();
            other.gameObject.GetComponent<DungeonAx>().Collisiontree = true;
            // The tree is moved 10 units right only if it is not already displaced, so rapid hits
            // don't restart the 0.15 s return timer.
            if (!Back) {Back = true; transform.localPosition = new Vector3(420,70,0); }
        }
    }
    public void Add_Point()
    {
        Tree_Hp -= DungeonManager.Instance.Damage;
        if (DungeonManager.Instance.Dungeon_Sam)
        {
            // Wood per hit is Damage times 10, doubled to 20 under Dungeon_Sam, which the ax's
            // damage label mirrors.
            DungeonManager.Instance.Dungeon_Wood += DungeonManager.Instance.Damage * 20;
        }else{
            DungeonManager.Instance.Dungeon_Wood += DungeonManager.Instance.Damage * 10;
        }
        Wood.text = DungeonManager.Instance.Dungeon_Wood.ToString("n0");
    }

      public void go_GameScene(){
        DungeonManager.Instance.Go_GameScene();
      }
}

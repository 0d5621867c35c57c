/*
 * Turns touches into thrown axes while the dungeon is running. Every touch that begins in a frame
 * is handled, and each raises DungeonManager.wait. The first touch only starts the round, when
 * DungeonTree switches from the start prompt to the timer. Every later touch spawns an ax under
 * Gun, aimed at the tree, and counts it in Hit_Count.
 */
using UnityEngine;

public class DungeonGun : MonoBehaviour {
    public GameObject Ax, Gun, Tree;
    private Touch touch;
	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
        Shoot_Ax();
	}

    public void Shoot_Ax()
    {
        if (!DungeonManager.Instance.Dungeon_End)
        {
            if (Input.touchCount > 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    touch = Input.GetTouch(i);
                    if (touch.phase == TouchPhase.Began)
                    {
                        DungeonManager.Instance.wait++;
                        if (DungeonManager.Instance.wait > 1)
                        {
                            SoundManager.Instance.Shoot_Sound_Play();
                            // The spawn height varies from -100 to 99 units, and the target sits
                            // 50 to 70 units below the tree's position, so the axes spread across
                            // the trunk.
                            int start_offset = Random.Range(-100, 100);
                            float end_offset = Random.Range(-50f, -70f);
                            GameObject clone = Instantiate(Ax);
                            clone.transform.parent = Gun.transform;
                            clone.transform.localPosition = Vector3.zero;
                            clone.transform.localPosition += new Vector3(0, start_offset, 0);
                            // The sprite follows the weapon level, e.g. level 3 uses "item3".
                            clone.GetComponent<UISprite>().spriteName = "item" + DungeonManager.Instance.Weapon_Level;
                            Vector3 end = Tree.transform.localPosition;
                            end += new Vector3(0, end_offset, 0);
                            clone.GetComponent<DungeonAx>().End_Position = end;
                            DungeonManager.Instance.Hit_Count++;
                        }
                    }
                }
            }
        }
    }
}

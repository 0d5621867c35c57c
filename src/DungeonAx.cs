/*
 * Moves one thrown ax in a straight, spinning line toward a target until it touches an object
 * tagged Tree, then fades it out and spawns a floating damage label. DungeonGun creates the ax and
 * sets its parent, offset and End_Position in the same frame, before Start captures
 * Start_Position, so the ax flies from its spawn point toward the target.
 */
using UnityEngine;

public class DungeonAx : MonoBehaviour {
    public Vector3 Start_Position, End_Position;
    /// <summary>
    /// The ax sets Collision on its first tree contact; DungeonTree sets Collisiontree so that each
    /// ax deals damage only once.
    /// </summary>
    public bool Collision, Collisiontree;
    public GameObject DamageText;
    private Quaternion Right = Quaternion.identity;
	// Use this for initialization
	void Start () {
        // Only the Euler angles are used: Update rotates the ax by -25 degrees around z every
        // frame, so the spin speed follows the frame rate.
        Right.eulerAngles = new Vector3(0, 0, -25);
        transform.localScale = new Vector3(-1, 1, 1);

        GetComponent<TweenAlpha>().Play(false);
        Start_Position = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
        if (!Collision)
        { 
            transform.Rotate(Right.eulerAngles);
            // Only the direction is used, at 2000 units per second, so the ax does not stop at
            // End_Position and keeps flying until a collision.
            transform.localPosition += (End_Position - Start_Position).normalized * Time.deltaTime * 2000;
        }
        else
        {
            if (GetComponent<TweenAlpha>().value <= 0)
            {
                Destroy(gameObject);
            }
            // Landed axes linger while they fade; once the shared parent holds more than 20
            // children (axes and damage labels alike), a landed ax is removed at once.
            if (transform.parent.transform.childCount > 20)
            {
                Destroy(gameObject);
            }
        }
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        // As the trigger: only the first tree contact stops movement, starts the fade and shows damage text.
        if (other.transform.tag == "Tree" && !Collision)
        {
            GetComponent<TweenAlpha>().Play(true);
            Collision = true;
            Damage_Text();
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Tree" && !Collision)
        {
            GetComponent<TweenAlpha>().Play(true);
            Collision = true;
            Damage_Text();
        }
    }

    public string GetThousandCommaText()
    {
        // The number shown matches the wood DungeonTree adds per hit: Damage 123 gives "+1,230",
        // or "+2,460" with Dungeon_Sam; zero prints only "+".
        int damage = DungeonManager.Instance.Damage * 10;
        if (DungeonManager.Instance.Dungeon_Sam)
        {
            damage *=2;
        }
        return string.Format("+{0:#,###}", damage);
    }

    void Damage_Text()
    {
        int ran_x = Random.Range(-20, 20);
        int ran_y = Random.Range(0, 60);

        GameObject clone = Instantiate(DamageText);
        // The label is attached to the ax's parent so it outlives the ax, and it moves to (150,
        // 420) over 2 s while fading.
        clone.transform.parent = transform.parent;
        clone.transform.localPosition = transform.localPosition;
        clone.transform.localScale = new Vector3(1.3f, 1.3f,0);
        clone.transform.rotation = Quaternion.identity;
        clone.GetComponent<TweenPosition>().from = transform.localPosition;
        clone.GetComponent<TweenPosition>().to = new Vector3(150, 420, 0);
        clone.GetComponent<TweenPosition>().duration = 2;
        clone.GetComponent<TweenAlpha>().duration = 2;
        clone.GetComponent<TweenPosition>().Play(true);
        clone.GetComponent<UILabel>().text = GetThousandCommaText();
        clone.GetComponent<UILabel>().color = new Color(255, 0, 0);
    }
}

using UnityEngine;

/// <summary>
/// One instance from the lobby on, kept across scenes: Hit_source plays the music, a second source
/// plays the effects while Effect_State is on.
/// </summary>
public class SoundManager : MonoBehaviour
{
    private static SoundManager _instance = null;

    public bool Effect_State = true;
    public bool BG_State = true;

    public AudioSource Hit_source;
    public AudioSource Effect_source;

    public AudioClip BG_Sound;
    public AudioClip Dungeon_Sound;
    public AudioClip Hit_Sound;
    public AudioClip Shoot_Sound;
    public AudioClip Boss_Defeat_Sound;

    public static SoundManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(SoundManager)) as SoundManager;
                if (_instance == null)
                    Debug.LogError("_instance == null");
            }
            return _instance;
        }
    }

    void Awake()
    {
        // A copy that comes with a reloaded lobby destroys itself, so only the first one plays.
        if (Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    public void Hit_Sound_Play()
    {
        Play_Effect(Hit_Sound);
    }

    public void Shoot_Sound_Play()
    {
        Play_Effect(Shoot_Sound);
    }

    public void Boss_Defeat_Sound_Play(int level)
    {
        Play_Effect(Boss_Defeat_Sound);
    }

    void Play_Effect(AudioClip clip)
    {
        if (Effect_State)
        {
            Effect_source.PlayOneShot(clip);
        }
    }
}

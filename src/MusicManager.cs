using UnityEngine;

public class MusicManager : MonoBehaviour {

    AudioSource source;
    public AudioClip[] levelMusic;

    private static MusicManager instance = null;


	void Awake () 
	{
	    // The first instance persists across scenes, and later copies destroy themselves so music
	    // never doubles.
	    if(instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
            source = GetComponent<AudioSource>();
        }

        else
        {
            Destroy(this.gameObject);
        }
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}



    void OnLevelWasLoaded(int level)
    {
        // A copy still waiting for its Destroy has no source and leaves the music to the first instance.
        if (instance != this)
            return;
        source.Stop();
        // Indexed by build index, so levelMusic needs one clip per scene.
        source.clip = levelMusic[level];
        source.Play();
    }
}

using UnityEngine;

public class MuralesRandom : MonoBehaviour {

    public Sprite[] images;
	
	// Use this for initialization
	void Start () {
        // The int overload of Random.Range excludes the maximum, so any index is valid; an empty
        // array throws.
        GetComponent<SpriteRenderer>().sprite = images[Random.Range(0, images.Length)];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

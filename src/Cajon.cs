using UnityEngine;

public class Cajon : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Rotar();
	}
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// Turns 60 degrees about local Z on each call; Start calls it once.
    /// </summary>
    public void Rotar()
    {
        transform.Rotate(new Vector3(0, 0, 60));
    }
}

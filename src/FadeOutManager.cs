/*
 * Its Awake, Start and Update are empty, so it does nothing when attached.
 */
using UnityEngine;

public class FadeOutManager : MonoBehaviour {

    void Awake () {
	}
	
	void Start () {
    }

    void Update(){
	}
}

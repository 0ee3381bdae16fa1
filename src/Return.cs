/*
 * Restarts the current scene when a collider tagged Player enters.
 */
using UnityEngine;

public class Return : MonoBehaviour {

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player" )
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}

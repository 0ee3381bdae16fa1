/*
 * Loads scene index nextLevel when a collider tagged Player enters the trigger.
 */
using UnityEngine;

public class Portal : MonoBehaviour {

    public int nextLevel;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            Application.LoadLevel(nextLevel);
        }
    }
}

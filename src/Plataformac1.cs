/*
 * Moves the platform to target, then to target2, then starts the same coroutine again, so the trip
 * repeats for as long as the object lives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Plataformac1 : MonoBehaviour {


    public Transform target;
    public Transform target2;
    public float smoothing = 0.5f;

    // Use this for initialization
    void Start () {

        StartCoroutine(PatrullaPlataforma(target));
    
	}

    IEnumerator PatrullaPlataforma(Transform target)
    {
        while (Vector3.Distance(transform.position, target.position) > 0.05f)
        {
            // Each frame covers smoothing × deltaTime of the remaining gap, so the platform slows
            // as it arrives: at 0.5 and 60 fps that is about 0.8% per frame.
            transform.position = Vector3.Lerp(transform.position, target.position, smoothing * Time.deltaTime);
            yield return null;
        }
        while (Vector3.Distance(transform.position, target2.position) > 0.04f)
        {
            transform.position = Vector3.Lerp(transform.position, target2.position, smoothing * Time.deltaTime);
            yield return null;
        }

        StopCoroutine(PatrullaPlataforma(target));
        StartCoroutine(PatrullaPlataforma(target));

    }

	
	// Update is called once per frame
	void Update () {
	
	}
}

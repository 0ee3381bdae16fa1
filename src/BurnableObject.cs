/*
 * Reacts to the torch's flame color. Blue flips which of defaultObject and secretObject is active,
 * green plays the animator at speed 1, and purple freezes it at speed 0. Red blackens the object,
 * shows its particles, later passes red fire to everything touching it, and then destroys itself.
 * The colors it accepts come from a ColorInteractions on whichever of the two objects is active,
 * or else every color, and they are re-read after each swap. Collision and trigger callbacks keep
 * touchingObjects current for that spread.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BurnableObject : MonoBehaviour {

    public GameObject defaultObject, secretObject;
    public GameObject[] desintegrateParticles;
    Animator anim;

    List<GameObject> touchingObjects;
    List<Flame.FlameColors> interactsWithFlameColors;
    List<Flame.FlameColors> defaultFlameColors;

	// Use this for initialization
	void Start () {
        gameObject.tag = "Burnable";
        touchingObjects = new List<GameObject>();
        anim = GetComponent<Animator>();
        defaultFlameColors = new List<Flame.FlameColors>();
        foreach(Flame.FlameColors c in System.Enum.GetValues(typeof(Flame.FlameColors)))
        {
            defaultFlameColors.Add(c);
        }
        // Needs defaultObject set, and secretObject too whenever defaultObject starts inactive.
        RefreshInteractingColors();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Burn(Flame.FlameColors color)
	{
        print("me quemo");
		switch(color)
		{
		    case Flame.FlameColors.Blue:
                if(secretObject != null && interactsWithFlameColors.Contains(Flame.FlameColors.Blue))
			    {
				    // Both objects are flipped, so when exactly one is active they trade places;
				    // the refresh then picks up the newly active object's color list.
				    secretObject.SetActive(!secretObject.activeInHierarchy);
				    defaultObject.SetActive(!defaultObject.activeInHierarchy);
                    RefreshInteractingColors();
                }
			break;
			
			case Flame.FlameColors.Green:
                if(anim != null && interactsWithFlameColors.Contains(Flame.FlameColors.Green))
			    {
				    anim.Play(0);
				    // Speed 1 is needed because an earlier purple burn may have left the animator
				    // paused at speed 0.
				    anim.speed = 1;
			    }
			break;
			
			case Flame.FlameColors.Purple:
                if(anim != null && interactsWithFlameColors.Contains(Flame.FlameColors.Purple))
			    {
				    anim.speed = 0;
			    }
			break;
			
			case Flame.FlameColors.Red:
                if(desintegrateParticles.Length > 0 && interactsWithFlameColors.Contains(Flame.FlameColors.Red))
                {
                    Desintegrate();
                    
			    }
			break;

            default:
                Debug.LogError("Error");
            break;
			
		}
	}

    void RefreshInteractingColors()
    {
        if(defaultObject.activeInHierarchy)
        {
            if(defaultObject.GetComponent<ColorInteractions>() != null)
            {
                interactsWithFlameColors = defaultObject.GetComponent<ColorInteractions>().interactsWithFlameColors;
            }

            else
            {
                interactsWithFlameColors = defaultFlameColors;
            }
        }

        else
        {
            if(secretObject.GetComponent<ColorInteractions>() != null)
            {
               interactsWithFlameColors = secretObject.GetComponent<ColorInteractions>().interactsWithFlameColors;
            }

            else
            {
                interactsWithFlameColors = defaultFlameColors;
            }
        }
    }

    void Desintegrate()
    {
        defaultObject.GetComponent<MeshRenderer>().material.color = Color.black;
            
        foreach(GameObject g in desintegrateParticles)
        {
            g.SetActive(true);
        }
        
        StartCoroutine(Disapear());
    }

    IEnumerator Disapear()
    {
        yield return new WaitForSeconds(4);

        // Spreads the fire: if A touches B and B touches C, A burns B at 4 s and B, if it accepts
        // red and has particles, burns C at 8 s.
        foreach(GameObject go in touchingObjects)
        {
            if(go != null && go.tag == "Burnable")
            {
                go.GetComponent<BurnableObject>().Burn(Flame.FlameColors.Red);
            }
        }

        defaultObject.SetActive(false);

        yield return new WaitForSeconds(1);

        Destroy(gameObject);
    }

    void OnCollisionEnter(Collision col)
    {
        // An object touching by both collider and trigger is listed twice; each exit removes one
        // entry.
        touchingObjects.Add(col.gameObject);
    }

    void OnCollisionExit(Collision col)
    {
        touchingObjects.Remove(col.gameObject);
    }

    void OnTriggerEnter(Collider col)
    {
        touchingObjects.Add(col.gameObject);
    }

    void OnTriggerExit(Collider col)
    {
        touchingObjects.Remove(col.gameObject);
    }
}

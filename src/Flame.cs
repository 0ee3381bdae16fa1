/*
 * Holds the torch's current flame color and its visual, swings the torch on a left click and
 * applies the color to whatever its trigger touches. A click sets GoAntorcha and enables the
 * collider. Once the animator reaches the Antorcha state, the flag and the collider are switched
 * off, so hits count only during a swing. The Burnable, Pedestal, WoodFire, WoodFire2 and
 * AntorchaInvisible tags each pick a response.
 */
using UnityEngine;



[RequireComponent(typeof(Animator))]
public class Flame : MonoBehaviour 
{
	public enum FlameColors {Red = 0, Blue = 1, Green = 2, Purple = 3};
	public FlameColors color;

	/// <summary>
	/// Flame prefabs indexed by FlameColors value, so at least four are needed, in enum order.
	/// </summary>
	public GameObject[] flamas;

	Animator animator;
    GameObject fuegoActual;

	void Start () {
		animator = transform.GetComponent<Animator> ();
        SetFlame(color);
	}
	
	void Update () {

		if(Input.GetMouseButtonDown(0) && 
		   !animator.GetBool("GoAntorcha"))
		{
			animator.SetBool("GoAntorcha", true);
			GetComponent<Collider>().enabled = true;
		}

		if(animator.GetCurrentAnimatorStateInfo(0).IsName("Antorcha") && 
		   animator.GetBool("GoAntorcha"))
		{
			animator.SetBool("GoAntorcha", false);
			GetComponent<Collider>().enabled = false;
		}

	}
    
    void OnTriggerEnter(Collider col)
    {

        if(col.tag == "Burnable")
        {
            col.gameObject.GetComponent<BurnableObject>().Burn(color);
        }

        if (col.tag == "Pedestal")
        {
            col.gameObject.GetComponent<Pedestal>().Activar();
        }

        else if(col.tag == "WoodFire")
        {
            // A wood fire takes the purple flame. The scene reloads after five seconds, and Spawn
            // records which wood fire was lit (0 or 1).
            Instantiate(flamas[(int)FlameColors.Purple], col.transform.position, col.transform.rotation);
            Invoke("ReloadScene", 5);
            PlayerPrefs.SetInt("Spawn", 0);
            
        }

            else if (col.tag == "WoodFire2")
        {
            Instantiate(flamas[(int)FlameColors.Purple], col.transform.position, col.transform.rotation);
            Invoke("ReloadScene", 5);
            PlayerPrefs.SetInt("Spawn", 1);
        }

        else if (col.tag == "AntorchaInvisible")
        {
            col.gameObject.GetComponent<AntorchaInvisible>().BurnInv(color);
        }
    }

    public void SetFlame(FlameColors color)
    {
        this.color = color;
        Destroy(fuegoActual);
        // Replaces the previous flame with a new prefab 0.6 units above the torch, parented so
        // that it follows the swing.
        fuegoActual = Instantiate(flamas[(int)color], new Vector3(transform.position.x, transform.position.y + .6f, transform.position.z), Quaternion.identity) as GameObject;
        fuegoActual.transform.SetParent(transform);
    }

    void ReloadScene()
    {
        // Reloads the current scene; it is called by name through Invoke.
        Application.LoadLevel(Application.loadedLevel);
    }
}

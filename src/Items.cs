/*
 * Any trigger stores numero in pickuptexture1 and destroys the item; Pickup draws only when that
 * value is 1.
 */
using UnityEngine;

public class Items : MonoBehaviour {

	public int numero;

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "Player")
		{ 
            print("hola");
		}

        Game_Variebles.pickuptexture1 = numero;
        Destroy(this.gameObject);
    }
}

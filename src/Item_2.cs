/*
 * Any trigger destroys it; only a collider named FPSController sets pickuptexture2 to 2, which
 * Pickup2 shows.
 */
using UnityEngine;

public class Item_2 : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "FPSController")
        {
            Game_Variebles.pickuptexture2 = 2;
        }
        Destroy(this.gameObject);
    }
}

/*
 * Any trigger destroys it; only a collider named FPSController sets pickuptexture3 to 3, which
 * Pickup3 shows.
 */
using UnityEngine;

public class Items_3 : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "FPSController")
        {
            Game_Variebles.pickuptexture3 = 3;
        }
        Destroy(this.gameObject);
    }
}

/*
 * Any trigger destroys it; only a collider named FPSController sets pickuptexture4 to 4, which
 * Pickup4 shows.
 */
using UnityEngine;

public class Items_4 : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.name == "FPSController")
        {
            Game_Variebles.pickuptexture4 = 4;
        }
        Destroy(this.gameObject);
    }
}

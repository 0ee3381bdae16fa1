/*
 * Once item 3 is held, a Player entering sets hitem3, and from then on any trigger entry makes
 * this mesh visible.
 */
using UnityEngine;

public class kalaka : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (Game_Variebles.pickuptexture3 == 3)
        {

            if (collider.gameObject.tag == "Player")
            {
                Game_Variebles.hitem3 = true;
            }

            if (Game_Variebles.hitem3)
            {
                GetComponent<MeshRenderer>().enabled = true;
            }
        }
    }
}

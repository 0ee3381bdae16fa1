/*
 * Once item 2 is held, a Player entering sets hitem2, and from then on any trigger entry makes
 * this mesh visible.
 */
using UnityEngine;

public class copal : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (Game_Variebles.pickuptexture2 == 2)
        {
            if (collider.gameObject.tag == "Player")
            {
                Game_Variebles.hitem2 = true;
            }

            if (Game_Variebles.hitem2)
            {
                GetComponent<MeshRenderer>().enabled = true;
            }
        }
    }
}

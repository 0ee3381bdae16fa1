/*
 * Once item 4 is held, a Player entering sets hitem4, and from then on any trigger entry makes
 * this mesh visible.
 */
using UnityEngine;

public class foto : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (Game_Variebles.pickuptexture4 == 4)
        {
            if (collider.gameObject.tag == "Player")
            {
                Game_Variebles.hitem4 = true;
            }

            if (Game_Variebles.hitem4)
            {
                GetComponent<MeshRenderer>().enabled = true;
            }
        }
    }
}

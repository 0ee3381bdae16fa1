/*
 * Once item 1 is held, a Player entering sets hitem1, and from then on any trigger entry makes
 * this mesh visible.
 */
using UnityEngine;

public class pan : MonoBehaviour {

    void OnTriggerEnter(Collider collider)
    {
        if (Game_Variebles.pickuptexture1 == 1)
        {
            if (collider.gameObject.tag == "Player")
			{
                Game_Variebles.hitem1 = true ;
            }

            if (Game_Variebles.hitem1)
            {
                GetComponent<MeshRenderer>().enabled = true;
           
			}
        }
    }
}

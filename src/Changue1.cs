/*
 * Pressing 1 sets tcolor1 to 1, which TorchRed draws, and gives the torch found by name under
 * Player a red flame.
 */
using UnityEngine;

public class Changue1 : MonoBehaviour {

 	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Alpha1) )
        {
            Game_Variebles.tcolor1 =  1;
			GameObject.Find("Player").transform.FindChild("FirstPersonCharacter").transform.FindChild("GameObject").transform.FindChild("Antorcha").GetComponent<Flame>().SetFlame(Flame.FlameColors.Red);
        }     
	}
}

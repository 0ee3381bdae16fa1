/*
 * Pressing 2 sets tcolor1 to 2, which TorchBlue draws, and gives the torch found by name under
 * Player a blue flame.
 */
using UnityEngine;

public class Changue2 : MonoBehaviour {
   
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Alpha2) )
        {
			Game_Variebles.tcolor1 =  2;
		   GameObject.Find("Player").transform.FindChild("FirstPersonCharacter").transform.FindChild("GameObject").transform.FindChild("Antorcha").GetComponent<Flame>().SetFlame(Flame.FlameColors.Blue);
        }	
	}
}

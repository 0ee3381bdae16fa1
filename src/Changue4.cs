/*
 * Pressing 4 sets tcolor1 to 4, which TorchPurple draws, and gives the torch a purple flame;
 * tcolor1 is one more than the enum value (Purple 3).
 */
using UnityEngine;

public class Changue4 : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
        if (Input.GetKeyUp(KeyCode.Alpha4) )
        { 
            Game_Variebles.tcolor1 =  4;
		    GameObject.Find("Player").transform.FindChild("FirstPersonCharacter").transform.FindChild("GameObject").transform.FindChild("Antorcha").GetComponent<Flame>().SetFlame(Flame.FlameColors.Purple);      
        }
	}
}

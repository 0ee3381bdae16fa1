/*
 * Pressing 3 sets tcolor1 to 3, which TorchGreen draws, and gives the torch found by name under
 * Player a green flame.
 */
using UnityEngine;

public class Changue3 : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Alpha3) )
        {
            Game_Variebles.tcolor1 =  3;
			GameObject.Find("Player").transform.FindChild("FirstPersonCharacter").transform.FindChild("GameObject").transform.FindChild("Antorcha").GetComponent<Flame>().SetFlame(Flame.FlameColors.Green);
        }
	}
}

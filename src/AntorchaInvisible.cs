/*
 * Makes the mesh visible when a blue flame reaches it through BurnInv and counts each blue hit in
 * AntorchasOn; other colors do nothing.
 */
using UnityEngine;

public class AntorchaInvisible : MonoBehaviour {

    public int AntorchasOn;

	public GameObject Nivel;
	
	public void BurnInv(Flame.FlameColors color)
	{
        print("me quemo");
		switch(color)
		{
		    case Flame.FlameColors.Blue:
                GetComponent<MeshRenderer>().enabled = true ;
                AntorchasOn++;
			break;
			
		}
	}
}

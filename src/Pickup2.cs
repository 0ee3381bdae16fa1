/*
 * Shows Item_2 while pickuptexture2 is 2; at 1920×1080, integer division gives the rect (640, 864,
 * 192, 192).
 */
using UnityEngine;

public class Pickup2 : MonoBehaviour {

    Rect rect;
    Texture texture;

	void Start () 
	{
        float size = Screen.width * 0.1f ;

        rect = new Rect( Screen.width / 3, Screen.height * .8f, size, size);
        texture = Resources.Load("Textures/Item_2") as Texture;
	}



    void OnGUI()
    {
        if (Game_Variebles.pickuptexture2 == 2)
        {
            GUI.DrawTexture(rect, texture);
        }
    }
}

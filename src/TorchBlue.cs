/*
 * Draws Cruz_2 at the top left while tcolor1 is 2 (blue torch); at 1920×1080 it uses the rect (76,
 * 67, 192, 192).
 */
using UnityEngine;

public class TorchBlue : MonoBehaviour {

    Rect rect;
    Texture texture;

	void Start () 
	{
		
		float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 25, Screen.height / 16, size, size);
        texture = Resources.Load("Textures/Cruz_2") as Texture;
	}



    void OnGUI()
    {
        if (Game_Variebles.tcolor1 == 2 )
        {
            GUI.DrawTexture(rect, texture);
        }
    }

}

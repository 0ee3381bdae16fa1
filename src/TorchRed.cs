/*
 * Draws Cruz_1 while tcolor1 is 1, which is its starting value, so the red icon shows until
 * another color key is pressed.
 */
using UnityEngine;

public class TorchRed : MonoBehaviour {

    Rect rect;
    Texture texture;

	void Start () 
	{
        float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 25, Screen.height / 16, size, size);
        texture = Resources.Load("Textures/Cruz_1") as Texture;
	}



    void OnGUI()
    {
        if (Game_Variebles.tcolor1 == 1)
        {
            GUI.DrawTexture(rect, texture);
        }
    }
}

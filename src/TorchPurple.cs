/*
 * Draws Cruz_4 while tcolor1 is 4 (purple torch), in the same top-left spot as the other torch
 * icons, so only one shows at a time.
 */
using UnityEngine;

public class TorchPurple : MonoBehaviour {

    Rect rect;
    Texture texture;

	void Start () 
	{
        float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 25, Screen.height / 16, size, size);
        texture = Resources.Load("Textures/Cruz_4") as Texture;
	}



    void OnGUI()
    {
        if (Game_Variebles.tcolor1 == 4)
        {
            GUI.DrawTexture(rect, texture);
        }
    }

}

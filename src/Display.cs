/*
 * Draws Item_Display as a square as wide as the screen, its top at 70% of the height: at 1920×1080
 * the rect is (0, 756, 1920, 1920).
 */
using UnityEngine;

public class Display : MonoBehaviour {

    Rect rect;
    Texture texture;


	void Start () 
	{
        idisplay();
	}


    void OnGUI()
    {
        GUI.DrawTexture(rect, texture);
    }


    void idisplay()
    {
        float size = Screen.width;

        rect = new Rect(Screen.width / 2 - size / 2, Screen.height * .7f, size, size);
        texture = Resources.Load("Textures/Item_Display") as Texture;
    }
}

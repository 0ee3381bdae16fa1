/*
 * Shows Item_4 while pickuptexture4 is 4, a tenth of the screen width; at 1920×1080 its rect is
 * (1600, 864, 192, 192).
 */
using UnityEngine;

public class Pickup4 : MonoBehaviour {

    Rect rect;
    Texture texture;

    void Start()
    {
        float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 1.2f, Screen.height * .8f, size, size);
        texture = Resources.Load("Textures/Item_4") as Texture;
    }



    void OnGUI()
    {
        if (Game_Variebles.pickuptexture4 == 4)
        {
            GUI.DrawTexture(rect, texture);
        }
    }
}

/*
 * Shows Item_3 while pickuptexture3 is 3, a tenth of the screen width; at 1920×1080 its rect is
 * about (1129.4, 864, 192, 192).
 */
using UnityEngine;

public class Pickup3 : MonoBehaviour {

    Rect rect;
    Texture texture;

    void Start()
    {
        float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 1.7f, Screen.height * .8f, size, size);
        texture = Resources.Load("Textures/Item_3") as Texture;
    }



    void OnGUI()
    {
        if (Game_Variebles.pickuptexture3 == 3)
        {
            GUI.DrawTexture(rect, texture);
        }
    }
}

/*
 * Shows Item_1 while pickuptexture1 is 1, as a square a tenth of the screen width; at 1920×1080
 * its rect is (192, 864, 192, 192).
 */
using UnityEngine;

public class Pickup : MonoBehaviour {

    Rect rect;
    Texture texture;

    void Start()
    {
        float size = Screen.width * 0.1f;

        rect = new Rect(Screen.width / 10, Screen.height * .8f, size, size);
        texture = Resources.Load("Textures/Item_1") as Texture;
    }



    void OnGUI()
    {
        if (Game_Variebles.pickuptexture1 == 1)
        {
            GUI.DrawTexture(rect, texture);
        }
    }
}

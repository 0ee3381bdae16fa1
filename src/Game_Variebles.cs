/*
 * Static state kept across scene loads: pickuptextureN becomes N once item N is taken, the hitem
 * flags mark placed items, and tcolor1 is the chosen torch color from 1 to 4.
 */
using UnityEngine;

public static class Game_Variebles {

    public static float pickuptexture1;
    public static float pickuptexture2;
    public static float pickuptexture3;
    public static float pickuptexture4;

    public static bool hitem1;
    public static bool hitem2;
    public static bool hitem3;
    public static bool hitem4;
    public static bool hitem5;
    public static bool hitem6;
	public static bool hitem7;
	public static bool hitem8;
	
    public static float tcolor1 = 1;
	
}

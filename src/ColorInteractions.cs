/*
 * Flame colors that BurnableObject responds to while this object is the active one.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColorInteractions : MonoBehaviour {

    public List<Flame.FlameColors> interactsWithFlameColors;
	
}

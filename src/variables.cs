/*
 * Holds a private item number that Nivel compares with 1 and 2.
 */
using UnityEngine;

public class variables : MonoBehaviour {


    int item;
    void Nivel()
    {

        if (item == 1)
        {
        }

        else if (item == 2)
        {
        }
    }
}

/*
 * When the torch touches it, it lights its flame once and raises plataforma by distancia over
 * tiempo seconds, adding correcta to the shared answers. From the second answer on, its
 * AudioSource plays if every answer so far is true.
 */
using UnityEngine;
using System.Collections.Generic;


public class Pedestal : MonoBehaviour 
{
	public GameObject plataforma, flama;
	public float distancia,  tiempo;
	public Vector3 direccion;
    public bool correcta;

    float contadorTiempo;
	bool run, encendido;
	float alturaOriginal;
    /// <summary>
    /// Static, so answers from every pedestal gather in one list, begun anew when a scene's pedestals wake.
    /// </summary>
    static List<bool> respuestas;

    void Awake()
    {
        respuestas = new List<bool>();
    }

	void Start () 
	{
		// A zero time becomes 1 so that the Lerp fraction never divides by zero.
		tiempo = tiempo == 0 ? 1 : tiempo;		
	}
	
	void Update () 
	{
		if(run)
		{
			contadorTiempo += Time.deltaTime;
			// With distancia 2 and tiempo 1, after 0.5 s the platform is 1 unit above
			// alturaOriginal.
			plataforma.transform.position = new Vector3(plataforma.transform.position.x, 
			                                             Mathf.Lerp(alturaOriginal, alturaOriginal + distancia, contadorTiempo/tiempo),
			                                             plataforma.transform.position.z);
			if(contadorTiempo >= tiempo)
			{
				run = false;
				contadorTiempo = 0;
			}
		}
	}

	public void Activar()
	{
		if(!encendido)
		{
			alturaOriginal = plataforma.transform.position.y;
			flama.SetActive(true);
			run = true;
			encendido = true;
			respuestas.Add(correcta);
            if (respuestas.Count >= 2)
            {
                foreach(bool x in respuestas)
                {
                    if (!x)
                        return;
                }
                // Puzzle resuelto
                GetComponent<AudioSource>().Play();
            }
		}
	}
}

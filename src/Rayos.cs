/*
 * Two endless coroutines flash random lightning objects, each shown for 0.2 seconds. Main bolts
 * come with a flash and a thunder sound, and secondary bolts run on their own shorter cycle.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class Rayos : MonoBehaviour 
{
	public GameObject[] rayosPrincipales;
	public GameObject[] rayosSecundarios;
	public GameObject relampago;
	public GameObject trueno;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine("dispararRayosPrincipales");
		StartCoroutine("dispararRayosSecundarios");
	}

	private IEnumerator dispararRayosPrincipales()
	{
		while(true)
		{
			int rayo = Random.Range(0, rayosPrincipales.Length);
			rayosPrincipales[rayo].SetActive(true);
			relampago.SetActive(true);
			trueno.GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.2f);
			rayosPrincipales[rayo].SetActive(false);
			relampago.SetActive(false);
			// Integer Random.Range excludes the maximum, so the pause is a whole 10 to 19 seconds.
			yield return new WaitForSeconds(Random.Range(10, 20));
		}
	}

	private IEnumerator dispararRayosSecundarios()
	{
		while(true)
		{
			int rayo = Random.Range(0, rayosSecundarios.Length);
			rayosSecundarios[rayo].SetActive(true);
			yield return new WaitForSeconds(0.2f);
			rayosSecundarios[rayo].SetActive(false);
			// Likewise, this gives a pause of 3 or 4 seconds.
			yield return new WaitForSeconds(Random.Range(3, 5));
		}
	}
}

/*
 * Turns the outdoor rain off and an indoor rain effect on while this trigger overlaps an object
 * tagged castillo, and restores intensity 0.7 when that object leaves.
 */
using UnityEngine;
using DigitalRuby.RainMaker;

public class Lluvia : MonoBehaviour {

	public GameObject lluvia;
	public GameObject lluviaInterior;
	public GameObject camara;

	void OnTriggerStay(Collider other){

		if(other.tag == "castillo") {
			lluvia.GetComponent<RainScript>().RainIntensity = 0f;
			lluviaInterior.SetActive(true);
		}
		
	}

	void OnTriggerExit(Collider other){
		if(other.tag == "castillo") {
			lluvia.GetComponent<RainScript>().RainIntensity = 0.7f;
			lluviaInterior.SetActive(false);
		}

	}
}

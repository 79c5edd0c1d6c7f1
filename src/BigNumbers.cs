/*
 * Endlessly alternates between showing a zero object and a one object, switching on each one's
 * child "chispa" for half a second after each switch.
 */
using UnityEngine;
using System.Collections;

public class BigNumbers : MonoBehaviour {

    public int starting;

    private int next;

    public GameObject cero;
    public GameObject uno;

	// Use this for initialization
	void Start () {
        // starting picks the first digit shown; values other than 0 or 1 match no case, so nothing
        // is ever shown and the loop only waits.
        next = starting;
        StartCoroutine("changeNumbers");
    }

    IEnumerator changeNumbers() {
        while(true) {
            switch (next) {
                case 0:
                    uno.SetActive(false);
                    cero.SetActive(true);
                    cero.transform.Find("chispa").gameObject.SetActive(true);
                    yield return new WaitForSeconds(0.5f);
                    cero.transform.Find("chispa").gameObject.SetActive(false);
                    next = 1;
                    break;
                case 1:
                    cero.SetActive(false);
                    uno.SetActive(true);
                    uno.transform.Find("chispa").gameObject.SetActive(true);
                    yield return new WaitForSeconds(0.5f);
                    uno.transform.Find("chispa").gameObject.SetActive(false);
                    next = 0;
                    break;
            }
            // Random pause of 0.3 to 1 s after each flash, so each full cycle lasts 0.8 to 1.5 s.
            yield return new WaitForSeconds(Random.Range(0.3f, 1f));
        }
    }
}

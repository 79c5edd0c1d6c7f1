/*
 * Flickers among three explosion objects: every 0.3 to 0.8 seconds it turns all three off, then
 * turns one of them on at random.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NaveExplosiones : MonoBehaviour
{
    public GameObject explosion1;
    public GameObject explosion2;
    public GameObject explosion3;
    Dictionary<int, GameObject> explosionesD;

    // Start is called before the first frame update
    void Start()
    {
        // Keys 1 to 3 match the numbers the integer Random.Range below can return.
        explosionesD = new Dictionary<int, GameObject>();
        explosionesD.Add(1, explosion1);
        explosionesD.Add(2, explosion2);
        explosionesD.Add(3, explosion3);
        StartCoroutine("explosiones");
    }

    IEnumerator explosiones()
    {
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(0.3f, 0.8f));
            explosionesD[1].SetActive(false);
            explosionesD[2].SetActive(false);
            explosionesD[3].SetActive(false);
            // Integer Random.Range excludes 4, so the key is 1, 2 or 3.
            explosionesD[Random.Range(1,4) ].SetActive(true);
        }
    }

    private void OnDestroy()
    {
        StopCoroutine("explosiones");
    }
}

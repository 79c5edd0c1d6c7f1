/*
 * Fires projectiles from a randomly chosen cannon in an endless loop, one every 0.2 to 0.5
 * seconds. Each projectile is pushed toward the target or straight forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisparosNave : MonoBehaviour
{
    public GameObject prefabDisparo;
    public GameObject[] cañones;
    public GameObject objetivo;

    void Start()
    {
        StartCoroutine("disparos");
    }

    IEnumerator disparos()
    {
        while (true)
        {
            GameObject disparo = Instantiate(prefabDisparo);
            // With integers, Random.Range excludes the upper bound, so the index is always a valid
            // cannon.
            int cañonSeleccionado = Random.Range(0, cañones.Length);
            disparo.transform.SetParent(cañones[cañonSeleccionado].transform);
            // After it is parented, zeroing the local position places the shot at the cannon's
            // origin; the shot remains a child of the cannon.
            disparo.transform.localPosition = Vector3.zero;
            // The roll returns 0, 1 or 2, so roughly one shot in three flies along world forward
            // instead of toward the target.
            if(Random.Range(0,3) == 1)
            {
                disparo.GetComponent<Rigidbody>().AddForce(Vector3.forward * 10000);
            }
            else
            {
                disparo.GetComponent<Rigidbody>().AddForce((objetivo.transform.position - cañones[cañonSeleccionado].transform.position).normalized * 10000);
            }
            yield return new WaitForSeconds(Random.Range(0.2f, 0.5f));
        }
    }
}

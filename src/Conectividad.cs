/*
 * Shows a green or red connectivity icon from a ping request that runs immediately and then every
 * 30 seconds, unless offline mode is on at Awake, in which case both icons stay hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Conectividad : MonoBehaviour
{
    public GameObject iconoVerde;
    public GameObject iconoRojo;

    private void Awake()
    {
        if (!Singleton<DataSingleton>.Instance.modoOffline)
        {
            InvokeRepeating("ejecutarControlDeConectividad", 0f, 30f);
        }
        else
        {
            iconoVerde.SetActive(false);
            iconoRojo.SetActive(false);
        }
    }

    public void ejecutarControlDeConectividad()
    {
        StartCoroutine("controlarConectividad");
    }

    public IEnumerator controlarConectividad()
    {
        var www = new WWW(Singleton<EndpointsSingleton>.Instance.ping());
        yield return www;
        // Any request error counts as no connectivity and shows the red icon.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log(www.error);
            iconoVerde.SetActive(false);
            iconoRojo.SetActive(true);
        }
        else
        {
            iconoRojo.SetActive(false);
            iconoVerde.SetActive(true);
        }
    }
}

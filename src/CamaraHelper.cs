/*
 * Switches the view between a main camera and a robot camera and keeps the rotation centre in each
 * camera's CamaraModel up to date. The robot camera is registered later through setCamaraRobot;
 * until then, the switching methods only act on the main camera. acomodarCamaraAlMapa shifts and
 * widens the main camera according to the map, then recentres it on the tiles.
 */
using System.Collections.Generic;
using UnityEngine;

public class CamaraHelper : MonoBehaviour
{
    public GameObject camaraPrincipal;
    [HideInInspector]
    public GameObject camaraRobot;

    public void setCamaraRobot(GameObject camara)
    {
        camaraRobot = camara;
        // The robot camera orbits its parent, so the parent's position becomes its rotation
        // centre; the camera needs a parent transform here.
        camaraRobot.GetComponent<CamaraModel>().centroRotacion = camaraRobot.transform.parent.position;
    }

    /// <summary>
    /// Returns the robot camera whenever the main camera is inactive, and that may be null if no
    /// robot camera has been registered.
    /// </summary>
    public GameObject getCamaraActiva()
    {
        if (camaraPrincipal.activeSelf)
        {
            return camaraPrincipal;
        }
        else
        {
            return camaraRobot;
        }
    }


    public void cambiarCamara()
    {
        if (camaraRobot != null)
        {
            // The main camera is then set to the opposite state of the robot camera, so exactly
            // one of the two is active afterwards.
            camaraRobot.SetActive(!camaraRobot.activeSelf);
            camaraPrincipal.SetActive(!camaraRobot.activeSelf);
        }

    }

    public void activarCamaraPrincipal()
    {
        if(camaraRobot != null)
        {
            camaraRobot.SetActive(false);
        }
        
        camaraPrincipal.SetActive(true);
    }

    public void activarCamaraRobot()
    {
        if (camaraRobot != null)
        {
            camaraRobot.SetActive(true);
        }
        camaraPrincipal.SetActive(false);
    }

    public void setCentroPrincipal()
    {
        List<GameObject> casilleros = new List<GameObject>();
        // Collects the children of the Casilleros object that sits under the same parent as the
        // main camera.
        foreach(Transform t in camaraPrincipal.transform.parent.Find("Casilleros"))
        {
            casilleros.Add(t.gameObject);
        }

        Vector3 suma = Vector3.zero;
        float cantidad = 0;

        foreach(GameObject go in casilleros)
        {
            suma += go.transform.position;
            cantidad++;
        }

        // The centre is the average tile position: tiles at x 0 and x 2 give x 1. With no tiles,
        // the division by zero gives NaN components.
        Vector3 centro = suma/cantidad;
        camaraPrincipal.GetComponent<CamaraModel>().centroRotacion = centro;
    }

    public void acomodarCamaraAlMapa(Mapa mapa)
    {
        int cantPiso1 = 0;
        foreach(KeyValuePair<Punto, Casillero> par in mapa.getCasilleros())
        {
            // Counts the tiles whose point has a Y value of 1.
            if(par.Key.getY() == 1)
            {
                cantPiso1 += 1;
            }
        }

        // Each counted tile moves the camera 0.25 along x and widens the field of view by 4, so 6
        // tiles give +1.5 and +24. Both changes add to the current values each time this runs.
        camaraPrincipal.transform.position = new Vector3(camaraPrincipal.transform.position.x + cantPiso1 * 0.25f, camaraPrincipal.transform.position.y, camaraPrincipal.transform.position.z);
        camaraPrincipal.GetComponent<Camera>().fieldOfView = camaraPrincipal.GetComponent<Camera>().fieldOfView + 4 * cantPiso1;
        setCentroPrincipal();

    }

    void Update()
    {
        if (camaraRobot != null)
        {
            // The parent position is read again every frame, so the robot camera keeps orbiting
            // the robot as it moves.
            camaraRobot.GetComponent<CamaraModel>().centroRotacion = camaraRobot.transform.parent.position;
        }
    }
}

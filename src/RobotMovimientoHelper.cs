using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mantiene el modelo del robot seleccionado al paso del robot: su casillero (x e y de la grilla
/// como x y z del mundo, como se ubican los casilleros), su orientacion y su Animator, que recibe
/// cada operacion.
/// </summary>
public class RobotMovimientoHelper : MonoBehaviour
{
    public GameObject slider;
    public GameObject camaraHelper;
    public GameObject padreMapa;

    public GameObject modeloExplorador;
    public GameObject modeloLaserbot;
    public GameObject modeloDrone;
    public GameObject modeloPerrobot;

    private GameObject modeloActual;

    public float getVelocidad()
    {
        return slider.GetComponent<Slider>().value;
    }

    public GameObject getModeloActual()
    {
        return modeloActual;
    }

    /// <summary>
    /// Reemplaza el modelo anterior por el del robot, en su casillero, y le pasa su camara al
    /// CamaraHelper.
    /// </summary>
    public void crearModelo(Robot robot)
    {
        if (modeloActual != null)
        {
            Destroy(modeloActual);
        }

        GameObject prefab = modeloExplorador;
        if (robot is RobotLaserbot)
        {
            prefab = modeloLaserbot;
        }
        else if (robot is RobotDrone)
        {
            prefab = modeloDrone;
        }
        else if (robot is RobotPerrobot)
        {
            prefab = modeloPerrobot;
        }

        modeloActual = Instantiate(prefab, padreMapa.transform);
        animar(robot, "Idle");
        camaraHelper.GetComponent<CamaraHelper>().setCamaraRobot(modeloActual.GetComponentInChildren<CamaraModel>(true).gameObject);
    }

    /// <summary>
    /// Ubica el modelo donde esta el robot, mirando hacia su direccion, y dispara la animacion de
    /// la operacion.
    /// </summary>
    public void animar(Robot robot, string operacion)
    {
        if (modeloActual == null)
        {
            return;
        }
        modeloActual.transform.localPosition = new Vector3(robot.getPosicion().getX(), 0f, robot.getPosicion().getY());
        // Direccion (0,1) mira hacia z creciente (0 grados); (1,0) hacia x creciente (90 grados)
        float angulo = Mathf.Atan2(robot.getDireccion().getX(), robot.getDireccion().getY()) * 180f / Mathf.PI;
        modeloActual.transform.localRotation = Quaternion.Euler(0f, angulo, 0f);
        modeloActual.GetComponent<Animator>().SetTrigger(operacion);
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the selected robot's model in step with the robot: its tile (the grid's x and y as the
/// world's x and z, as the tiles are placed), its facing, and its Animator, which hears of each
/// operation.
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
    /// Replaces the previous model with the robot's, on its tile, and hands its camera to the
    /// CamaraHelper.
    /// </summary>
    public void crearModelo(Robot robot)
    {
        if (modeloActual != null)
        {
            // The old model takes its camera with it, so the main camera comes back first.
            camaraHelper.GetComponent<CamaraHelper>().activarCamaraPrincipal();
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
    /// Places the model where the robot is, facing its direction, and triggers the operation's
    /// animation.
    /// </summary>
    public void animar(Robot robot, string operacion)
    {
        if (modeloActual == null)
        {
            return;
        }
        modeloActual.transform.localPosition = new Vector3(robot.getPosicion().getX(), 0f, robot.getPosicion().getY());
        // Direction (0,1) faces increasing z (0 degrees); (1,0) increasing x (90 degrees)
        float angulo = Mathf.Atan2(robot.getDireccion().getX(), robot.getDireccion().getY()) * 180f / Mathf.PI;
        modeloActual.transform.localRotation = Quaternion.Euler(0f, angulo, 0f);
        modeloActual.GetComponent<Animator>().SetTrigger(operacion);
    }
}

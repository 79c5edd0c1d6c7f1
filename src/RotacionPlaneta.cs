using UnityEngine;

public class RotacionPlaneta : MonoBehaviour
{
    public float velocity = 0.03f;
    public float rotationSpeed = 10f;

    // Update is called once per frame
    void Update()
    {
        // Rotates about the world Z axis at rotationSpeed degrees per second, whatever the local
        // orientation.
        transform.Rotate(Vector3.forward, rotationSpeed * Time.deltaTime, Space.World);
    }
}

using UnityEngine;

public class AlejamientoPlaneta : MonoBehaviour
{
    public float velocidad = 0.1f;
    public float scaleDownSpeed = 5f;

    // Update is called once per frame
    void Update()
    {
        // Every axis shrinks by the same amount per second. At a speed of 5, a scale of 1 reaches
        // zero after 0.2 s.
        Vector3 nuevaEscala = transform.localScale - Vector3.one * scaleDownSpeed * Time.deltaTime;
        //Asegurarse de que la escala no se vuelva negativa
        transform.localScale = Vector3.Max(nuevaEscala, Vector3.zero);
    }
}

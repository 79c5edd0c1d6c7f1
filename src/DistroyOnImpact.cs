/*
 * Destroys any object whose collider enters this object's trigger.
 */
using UnityEngine;

public class DistroyOnImpact : MonoBehaviour
{
    private void OnTriggerEnter(Collider collision)
    {
        Destroy(collision.gameObject);
    }
}

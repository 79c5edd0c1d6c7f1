using UnityEngine;

public class ExplosionPared : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Force 50 applied from this object's own position with radius 50 and upward modifier 3.
		GetComponent<Rigidbody>().AddExplosionForce(50f, transform.position, 50, 3.0F);
	}
}

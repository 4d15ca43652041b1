/*
 * Gives the body a random spin between -2000 and 2000 degrees per second, then destroys it after
 * six seconds.
 */
using UnityEngine;

public class teteTourne : MonoBehaviour {

    float rotation;


	// Use this for initialization
	void Start () {

        rotation = Random.Range(-2000f, 2000f);

        GetComponent<Rigidbody2D>().angularVelocity = rotation;

        Destroy(gameObject, 6);
    }
	
	
}

/*
 * Clicking this object's collider quits the application.
 */
using UnityEngine;

public class quitterValider : MonoBehaviour {

	void OnMouseDown () {

        Application.Quit();

    }
	
	
}

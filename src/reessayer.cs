/*
 * Clicking reloads the current scene, restarting the round.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class reessayer : MonoBehaviour {

	void OnMouseDown () {

        Application.LoadLevel(Application.loadedLevel);

    }
	
	
}

/*
 * Clicking sets time back to normal speed and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pasQuitter : MonoBehaviour {

	void OnMouseDown () {
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
       
    }
	
	
}

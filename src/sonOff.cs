/*
 * Clicking mutes all audio and swaps this button for btOn.
 */
using UnityEngine;

public class sonOff : MonoBehaviour {

    public GameObject btOn;

	void OnMouseDown () {

        AudioListener.volume = 0;

        btOn.SetActive(true);

        gameObject.SetActive(false);

	}
	
	
}

/*
 * Clicking restores full audio volume and swaps this button for btOff.
 */
using UnityEngine;

public class sonOn : MonoBehaviour {

    public GameObject btOff;

	void OnMouseDown () {

        AudioListener.volume = 1;

        btOff.SetActive(true);

        gameObject.SetActive(false);
        
    }
	
	
}

/*
 * Plays the bounce clip whenever an object tagged tete enters this trigger.
 */
using UnityEngine;

public class sonRebond : MonoBehaviour {

    public AudioClip leSonRebond;

	void OnTriggerEnter2D (Collider2D tete) {


        if (tete.tag == "tete")
        {
            GetComponent<AudioSource>().PlayOneShot(leSonRebond);
        }
        
    }
	
	
}

using UnityEngine;

public class sonPErdu : MonoBehaviour {

    public AudioClip sonPerdu;
	// Use this for initialization
	void Start () {

        // Start runs only on first activation, so this plays once per scene load.
        GetComponent<AudioSource>().PlayOneShot(sonPerdu);



    }
	
}

/*
 * Counts each object tagged tete that enters this trigger: it destroys the object, increments the
 * score, shows it in the text and plays the point sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class fondPanier : MonoBehaviour {
   
    public Text score;

    int leScore;

    public AudioClip sonPoint;

	// Use this for initialization
	void Start () {
        leScore = 0;
	}
	
	
	void OnTriggerEnter2D (Collider2D tete) {

        if (tete.tag == "tete")
        {

            Destroy(tete.gameObject, 0f);
            leScore++;
            score.text = leScore.ToString();

            GetComponent<AudioSource>().PlayOneShot(sonPoint);
        }  
	
	}
}

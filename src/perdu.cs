/*
 * When any collider enters this trigger, the round ends: the game objects are hidden, the end
 * screen shows the final score, and that score is saved as highScore unless it is lower than the
 * stored one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class perdu : MonoBehaviour {

    public GameObject finJeu;

    public GameObject panier;

    public GameObject laLimite;

    

    public GameObject textScore;

    public Text leScoreJeu;

    public Text leScoreFin;

    public GameObject controlleur;


    int score;

    
    public GameObject jeuEnCours;

	void OnTriggerEnter2D (Collider2D limites) {

        jeuEnCours.SetActive(false);

        controlleur.SetActive(false);

        finJeu.SetActive(true);

        panier.SetActive(false);

        leScoreFin.text = leScoreJeu.text;

        textScore.SetActive(false);

        laLimite.SetActive(false);

        score = int.Parse(leScoreJeu.text);

        // Equal scores also overwrite, so a score of 12 against a saved 12 is written again.
        if (PlayerPrefs.HasKey("highScore") && score < int.Parse(PlayerPrefs.GetString("highScore")))
        {

        }
        else
        {
            PlayerPrefs.SetString("highScore", leScoreJeu.text);
        }

	}
	
}

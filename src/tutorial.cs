/*
 * Escape quits the application, and clicking this object starts play by activating the basket,
 * controller, text and game objects and then hiding itself.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {


    public GameObject panier;

    public GameObject controlleur;

    public GameObject texte;

    public GameObject jeuEnCours;


	void Update () {
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }

	}

    void OnMouseDown()
    {
        panier.SetActive(true);

        controlleur.SetActive(true);

        gameObject.SetActive(false);

        texte.SetActive(true);

        jeuEnCours.SetActive(true);
    }
}

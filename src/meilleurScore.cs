using UnityEngine;
using UnityEngine.UI;

public class meilleurScore : MonoBehaviour {

    public Text leTexte;

	// Use this for initialization
	void Start () {

        // The best score is saved as a string; with no saved score, 0 is shown.
        if (PlayerPrefs.HasKey("highScore"))
        {
            leTexte.text = PlayerPrefs.GetString("highScore");

        }
        else
        {
            leTexte.text = "0";
        }
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}

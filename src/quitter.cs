/*
 * Escape hides panier and, only while time runs at 1, freezes time and opens the quit window.
 */
using UnityEngine;

public class quitter : MonoBehaviour {

    public GameObject fenQuit;

    public GameObject panier;

	void Update () {
        
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            panier.SetActive(false);

            if (Time.timeScale == 1)
            {
                Time.timeScale = 0;
                fenQuit.SetActive(true);
            }
           
        }
	
	}
}

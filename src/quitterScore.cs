using UnityEngine;

public class quitterScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // On this screen Escape exits the app; this has no effect in the editor.
            Application.Quit();
        }
	
	}
}

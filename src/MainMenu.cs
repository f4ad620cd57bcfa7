using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Escape is the Android back key; on the main menu it quits the app.
        if (Input.GetKey(KeyCode.Escape))
        {

            Application.Quit();

        }
	
	}

    public void Levels()
    {
        Application.LoadLevel("LevelSelection");
    }

    
}

using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Escape is the Android back key; pressed on the main menu, it quits the app. A key still
        // held from the scene that loaded the menu does not count.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            Application.Quit();

        }
	
	}

    public void Levels()
    {
        Application.LoadLevel("LevelSelection");
    }

    
}

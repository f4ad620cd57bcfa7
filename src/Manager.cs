/*
 * Handles scene navigation for buttons: Start restores normal time, and each method loads a named
 * scene or the Menu scene.
 */
using UnityEngine;

public class Manager : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // timeScale is global and survives a scene load, so a value changed in an earlier scene
        // would otherwise carry over.
        Time.timeScale = 1;
	
	}

    public void PlayAgain(string LevelName)
    {

        Application.LoadLevel(LevelName);

    }

    public void ReturnMainMenu()
    {

        Application.LoadLevel("Menu");

    }

    public void NextLevel(string NextLevelName)
    {

        Application.LoadLevel(NextLevelName);

    }
}

/*
 * Drives the level selection screen. Start reads the last submitted level from PlayerPrefs once.
 * Every frame, Update makes the level buttons up to one past that level clickable and returns to
 * Menu on Escape. OpenLevel loads whichever scene the caller names.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

    public Button Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9;
    
    private int CurrentLevel;

	// Use this for initialization
	void Start () {

        // GetInt gives 0 when the key is missing, which unlocks no button here; the value is read
        // only once, so changes made while this scene is open are not shown.
        CurrentLevel = PlayerPrefs.GetInt("LastSubmittedLevel");
    
	}

    public void OpenLevel(string LevelName)
    {

        Application.LoadLevel(LevelName);

    }

	// Update is called once per frame
	void Update () {

        // GetKey stays true on every frame the key is held, so the load can be requested on
        // several frames.
        if (Input.GetKey(KeyCode.Escape))
        {

            Application.LoadLevel("Menu");

        }

        // Level n unlocks the buttons through Level n+1; for example, 3 unlocks Level2 to Level4.
        // Both 8 and 9 unlock everything, while values below 1 or above 9 unlock nothing, and
        // buttons are never set back to non-interactable.
        if (CurrentLevel == 1)
        {

            Level2.interactable = true;

        }

        else if (CurrentLevel == 2)
        {

            Level2.interactable = true;
            Level3.interactable = true;

        }

        else if (CurrentLevel == 3)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;

        }

        else if (CurrentLevel == 4)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;
            Level5.interactable = true;

        }

        else if (CurrentLevel == 5)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;
            Level5.interactable = true;
            Level6.interactable = true;

        }

        else if (CurrentLevel == 6)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;
            Level5.interactable = true;
            Level6.interactable = true;
            Level7.interactable = true;

        }

        else if (CurrentLevel == 7)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;
            Level5.interactable = true;
            Level6.interactable = true;
            Level7.interactable = true;
            Level8.interactable = true;

        }

        else if (CurrentLevel == 8 || CurrentLevel == 9)
        {

            Level2.interactable = true;
            Level3.interactable = true;
            Level4.interactable = true;
            Level5.interactable = true;
            Level6.interactable = true;
            Level7.interactable = true;
            Level8.interactable = true;
            Level9.interactable = true;

        }
     
	
	}
}

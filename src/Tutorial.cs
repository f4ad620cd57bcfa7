/*
 * Hides PlayButton and shows it after 3 seconds. LetsPlay stores TutorialIsActive as 1 and loads
 * Level1, and Escape returns to Menu.
 */
using UnityEngine;
using System.Collections;

public class Tutorial : MonoBehaviour {

    public GameObject PlayButton;

	// Use this for initialization
	void Start () {

       PlayButton.SetActive(false);

        StartCoroutine(ShowPlayButton());
	
	}

    IEnumerator ShowPlayButton()
    {

        yield return new WaitForSeconds(3);

        PlayButton.SetActive(true);
    }

    public void LetsPlay()
    {

        PlayerPrefs.SetInt("TutorialIsActive", 1);

        Application.LoadLevel("Level1");

    }

	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.Escape))
        {

            Application.LoadLevel("Menu");

        }
	
	}
}

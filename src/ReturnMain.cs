using UnityEngine;

public class ReturnMain : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    public void OpenScene(string LevelName)
    {

        Application.LoadLevel(LevelName);

    }
	
	// Update is called once per frame
	void Update () {

        // The back key returns to Menu from whatever scene holds this script.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Menu");
        }
	
	}

    
}

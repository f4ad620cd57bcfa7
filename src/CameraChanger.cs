/*
 * Cycles between three cameras. ChangeCam advances the ActiveCam string from Cam1 to Cam2 to Cam3
 * and back to Cam1. Every frame, Update enables only the camera that string names, and any other
 * value leaves the cameras as they are.
 */
using UnityEngine;

public class CameraChanger : MonoBehaviour {

    public Camera Cam1, Cam2, Cam3;

    public string ActiveCam;

	// Use this for initialization
	void Start () {

        // Start turns all three cameras on; the first Update then leaves only Cam1 enabled.
        ActiveCam = "Cam1";

        Cam1.camera.enabled = true;
        Cam2.camera.enabled = true;
        Cam3.camera.enabled = true;
    
	}

    public void ChangeCam()
    {

        if (ActiveCam == "Cam1")
        {

            ActiveCam = "Cam2";

        }
        else if (ActiveCam == "Cam2")
        {

            ActiveCam = "Cam3";

        }

        else if (ActiveCam == "Cam3")
        {

            ActiveCam = "Cam1";

        }

    }
	
	// Update is called once per frame
	void Update () {
	
        if(ActiveCam == "Cam1")
        {

            Cam1.camera.enabled = true;
            Cam2.camera.enabled = false;
            Cam3.camera.enabled = false;

        }

        else if (ActiveCam == "Cam2")
        {

            Cam1.camera.enabled = false;
            Cam2.camera.enabled = true;
            Cam3.camera.enabled = false;

        }

        else if (ActiveCam == "Cam3")
        {

            Cam1.camera.enabled = false;
            Cam2.camera.enabled = false;
            Cam3.camera.enabled = true;

        }

	}

}

/*
 * Sizes GUITexture buttons and a map frame in pixels from the screen size, then reads touches each
 * frame. Holding Up raises QuadCopter and clears the static StartingPosition flag. Holding Down
 * lowers it, but only once that flag is false. Pressed textures appear while a touch holds a
 * button, and TimeControl.Lost stops the audio and blocks both buttons.
 */
using UnityEngine;

public class RiseAndFall : MonoBehaviour {

    public GUITexture UpButton, UpButtonPressed, DownButton, DownButtonPressed, MapFrame;

    public GameObject QuadCopter;

    /// <summary>
    /// Shared and static, so Move reads it to know whether the first climb has happened; every
    /// Start sets it back to true.
    /// </summary>
    public static bool StartingPosition;

    public void Crash()
    {

        
    
    }

	// Use this for initialization
	void Start () {

        StartingPosition = true;

        // Zero position and scale leave pixelInset alone to decide where and how big the texture
        // is drawn.
        MapFrame.transform.position = Vector3.zero;
        MapFrame.transform.localScale = Vector3.zero;

        // Aspect bands: narrower than 1.61:1 puts the frame at 0.7 of the width, between 1.76 and
        // 1.78 at 0.71, and otherwise at 0.705. For 1280×720, 1267.2 < 1280 < 1281.6, so x is
        // 908.8.
        if (Screen.height * 1.61 > Screen.width)
        {

            MapFrame.guiTexture.pixelInset = new Rect(Screen.width * 0.7f, Screen.height * 0.715f, Screen.height * 0.29f, Screen.height * 0.29f);

        }

        else if (Screen.height * 1.78 > Screen.width && Screen.height * 1.76 < Screen.width)
        {

            MapFrame.guiTexture.pixelInset = new Rect(Screen.width * 0.71f, Screen.height * 0.715f, Screen.height * 0.29f, Screen.height * 0.29f);

        }

        else
        {

            MapFrame.guiTexture.pixelInset = new Rect(Screen.width * 0.705f, Screen.height * 0.715f, Screen.height * 0.29f, Screen.height * 0.29f);
        
        }

        UpButton.transform.position = Vector3.zero;
        UpButton.transform.localScale = Vector3.zero;

        // Sizes come from height, so the buttons stay square, 0.18 of the height each, with Up at
        // 0.25 and Down at 0.05 of the height.
        UpButton.guiTexture.pixelInset = new Rect(Screen.height * 0.15f, Screen.height * 0.25f, Screen.height * 0.18f, Screen.height * 0.18f);

        UpButtonPressed.transform.position = Vector3.zero;
        UpButtonPressed.transform.localScale = Vector3.zero;

        UpButtonPressed.guiTexture.pixelInset = new Rect(Screen.height * 0.15f, Screen.height * 0.25f, Screen.height * 0.18f, Screen.height * 0.18f);
        UpButtonPressed.enabled = false;

        DownButton.transform.position = Vector3.zero;
        DownButton.transform.localScale = Vector3.zero;

        DownButton.guiTexture.pixelInset = new Rect(Screen.height * 0.15f, Screen.height * 0.05f, Screen.height * 0.18f, Screen.height * 0.18f);

        DownButtonPressed.transform.position = Vector3.zero;
        DownButtonPressed.transform.localScale = Vector3.zero;

        DownButtonPressed.guiTexture.pixelInset = new Rect(Screen.height * 0.15f, Screen.height * 0.05f, Screen.height * 0.18f, Screen.height * 0.18f);
        
        DownButtonPressed.enabled = false;




    }
	
	// Update is called once per frame
	void Update () {

        if (TimeControl.Lost == true)
        {
            audio.Stop();
        }

        // With no touch on screen both pressed textures are hidden.
        if (Input.touches.Length <= 0)
        {
            UpButtonPressed.enabled = false;
            DownButtonPressed.enabled = false;
        }


        else
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                // Up is tested first, so a touch inside Up is never tested against Down.
                if (UpButton.guiTexture.HitTest(Input.GetTouch(i).position) == true && TimeControl.Lost == false)
                {

                    StartingPosition = false;

                    // Only Moved and Stationary touches climb, at 2 units per second; Began, Ended
                    // and Canceled only hide the pressed texture.
                    if (Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary)
                    {

                        UpButtonPressed.enabled = true;

                        QuadCopter.transform.Translate(Vector3.up * 2 * Time.deltaTime);

                    }

                    else
                    {

                        UpButtonPressed.enabled = false;

                    }

                }

                else if (DownButton.guiTexture.HitTest(Input.GetTouch(i).position) == true && TimeControl.Lost == false && StartingPosition == false)
                {

                    // Down only reaches here once StartingPosition is false, so it cannot lower
                    // the craft before the first Up touch.
                    if (Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary)
                    {

                        DownButtonPressed.enabled = true;

                        QuadCopter.transform.Translate(Vector3.down * 2 * Time.deltaTime);

                        

                    }

                    else
                    {

                        DownButtonPressed.enabled = false;

                    }

                }

            }
        }

    
                                        
	
	}

    
}

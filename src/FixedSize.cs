using UnityEngine;

public class FixedSize : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // With zero position and scale, the GUITexture is placed only by pixelInset, in screen
        // pixels.
        transform.position = Vector3.zero;
        transform.localScale = Vector3.zero;

        guiTexture.pixelInset = new Rect(Screen.width * 0.75f, Screen.height * 0.1f, Screen.height * 0.3f, Screen.height * 0.3f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

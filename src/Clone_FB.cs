using UnityEngine;

public class Clone_FB : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Phone tilt on y sets the roll about the forward axis; y = -0.5 gives 32.5 degrees.
        float h = -65f * Input.acceleration.y;

	    transform.rotation = Quaternion.AngleAxis(h, Vector3.forward);

	}
}

using UnityEngine;

public class Quad_LR : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // x = 0.5 gives -22.5 degrees about Vector3.left.
        float h = -45.0f * Input.acceleration.x;

	    transform.rotation = Quaternion.AngleAxis(h, Vector3.left);

	}
}

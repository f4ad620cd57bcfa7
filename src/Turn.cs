using UnityEngine;

public class Turn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Not scaled by deltaTime: the object turns 500 degrees every frame, whatever the frame
        // time.
        transform.Rotate(Vector3.back * 500);
	
	}
}

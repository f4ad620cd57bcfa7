using UnityEngine;

public class Snow : MonoBehaviour {

    public GameObject Target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Stands at Target's position, 100 units back on z, every frame.
        transform.position = new Vector3(Target.transform.position.x, Target.transform.position.y, Target.transform.position.z - 100);
	
	}
}

using UnityEngine;

public class Snow : MonoBehaviour {

    public GameObject Target;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Translate adds this offset every frame, relative to this object's own axes; it does not
        // set the position.
        transform.Translate(Target.transform.position.x, Target.transform.position.y, Target.transform.position.z - 100);
	
	}
}

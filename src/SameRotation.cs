using UnityEngine;

public class SameRotation : MonoBehaviour {

    public GameObject Obj2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Copies the local rotation, so the two objects match in world space only if their parents
        // are aligned.
        transform.localRotation = Obj2.transform.localRotation;
	
	}
}

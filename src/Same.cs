using UnityEngine;

public class Same : MonoBehaviour {

    public GameObject Parent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Copies the world position and rotation every frame, so this object follows Parent
        // without being its child.
        gameObject.transform.position = Parent.transform.position;

        gameObject.transform.rotation = Parent.transform.rotation;

	}
}

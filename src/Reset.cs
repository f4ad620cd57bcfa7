/*
 * Restores time scale 1, freezes the rigidbody's rotation and makes it non-kinematic, then a
 * coroutine sets isKinematic to false again after one second.
 */
using UnityEngine;
using System.Collections;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // WaitForSeconds runs on scaled time, so with a time scale of 0 the coroutine would never
        // resume.
        Time.timeScale = 1.0f;

        gameObject.rigidbody.freezeRotation = true;
        gameObject.rigidbody.isKinematic = false;

        StartCoroutine(ReleaseBody());

	}

    IEnumerator ReleaseBody()
    {

        yield return new WaitForSeconds(1);

        gameObject.rigidbody.isKinematic = false;
        
    }
	
}

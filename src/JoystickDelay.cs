/*
 * Hides RightJoystick at start and shows it again 0.2 seconds later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class JoystickDelay : MonoBehaviour {

    public GameObject RightJoystick;

	// Use this for initialization
	void Start () {

        RightJoystick.SetActive(false);

        StartCoroutine(ShowJoystick());
	
	}

    IEnumerator ShowJoystick()
    {

        yield return new WaitForSeconds(0.2f);

        RightJoystick.SetActive(true);
    }


}

using UnityEngine;

public class Ring : MonoBehaviour {

    public GameObject NextRing, ParkingImage;

    public bool IsLastRing; //If yes, QuadCopter is in right position.

	// Use this for initialization
	void Start () {

        ParkingImage.SetActive(false);

	}

    /// <summary>
    /// Any collider can trigger this. Once time is up, entering the ring does nothing; otherwise
    /// the next ring is shown and this ring's parent is destroyed.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        if (TimeControl.Lost == false)
        {

            NextRing.SetActive(true);

            Destroy(transform.parent.gameObject);

            if (IsLastRing == true)
            {

                ParkingImage.SetActive(true);

            }
        }
        
    }
}

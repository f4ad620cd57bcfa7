/*
 * Moves the object by accelerometer tilt each frame while UseAccelerometer is on,
 * RiseAndFall.StartingPosition is false and TimeControl.Lost is false. Tilt on y drives sideways
 * motion with a dead zone, and tilt on x drives forward and back. The scaled y reading is shown in
 * Stats.
 */
using UnityEngine;

public class Move : MonoBehaviour {

    public bool UseAccelerometer = true; //Use back, forward and right movement via accelerometer.

    private float AccelerationY;

    public GUIText Stats;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKey(KeyCode.Escape))
        {

            Application.LoadLevel("Menu");

        }

        if (UseAccelerometer && RiseAndFall.StartingPosition == false && TimeControl.Lost == false)
        {

            // Scaled by 100, so a raw reading of -0.5 becomes -50.
            AccelerationY = Input.acceleration.y * 100;

            Stats.text = AccelerationY.ToString();

            // Readings strictly between -60 and -45 are a dead zone that leaves the sideways
            // position unchanged.
            if (AccelerationY < -45 && AccelerationY > -60) { }

            else if (AccelerationY > -45)
            {
                if (AccelerationY > 0)
                {
                    transform.Translate(Vector3.left * 10 * Time.deltaTime);
                }

                else
                {
                    // For y = -0.2, km is 8 and the speed is 0.8 × 8 = 6.4 units per second to the
                    // left; it falls toward zero as y nears -0.45.
                    float km = (1 + Input.acceleration.y) * 10;


                    transform.Translate(Vector3.left * ((1 + Input.acceleration.y) * km) * Time.deltaTime);
                }

            }

            else
            {

                // Readings at or below -60, and exactly -45, land here; y is negative, so the
                // object moves the opposite way at 8 times the tilt.
                transform.Translate(Vector3.left * (Input.acceleration.y * 8) * Time.deltaTime);

            }

            //Move QuadCopter back and forward via accelerometer.
            transform.Translate(Vector3.forward * (Input.acceleration.x * 5) * Time.deltaTime);

        }

	}

}

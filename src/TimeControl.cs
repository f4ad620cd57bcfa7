/*
 * Counts MaxValue down by frame time until Lost is set, sets Lost and shows GameOverMenu at zero,
 * and writes the time as mm:ss:hh. Lost is static and is read by other scripts. On the first frame
 * after a loss, it raises the stored AdCount and may show an ad through AdObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeControl : MonoBehaviour {

    public GameObject GameOverMenu;

    public float MaxValue;
    /// <summary>
    /// Makes the ad logic run once per scene, on the first frame after a loss.
    /// </summary>
    bool ShowAd;
    public GameObject AdObject;
    public Text Timer;

    [HideInInspector]
    public static bool Lost;

	// Use this for initialization
	void Start () {

        ShowAd = true;

        Lost = false;
        GameOverMenu.SetActive(false);
    
	}

    public void OnLose()
    {

        Lost = true; 

    }
	
	// Update is called once per frame
	void Update () {

        if (ShowAd == true && Lost == true)
        {

            int AdCount = PlayerPrefs.GetInt("AdCount");

            // The count is read before it is raised, so losses that read 2, 4 and so on (the
            // third, fifth and later) show an ad.
            if (AdCount != 0 && AdCount % 2 == 0)
            {

                AdObject.SendMessage("ShowFreeGames");

            }

            ShowAd = false;

            PlayerPrefs.SetInt("AdCount", AdCount + 1);

        }

        if (Lost == false)
        {

            MaxValue -= Time.deltaTime;

        }


        // MaxValue may end slightly below zero after the last subtraction; this check repeats each
        // frame once reached.
        if (MaxValue <= 0)
        {

            Lost = true;
            GameOverMenu.SetActive(true);

            
            
        }

        int minutes = (int)(MaxValue / 60);
        int seconds = (int)(MaxValue % 60);
        // Hundredths: 12.25 s is shown as 00:12:25.
        int fraction = (int)(MaxValue * 100 % 100);

        string timeText = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);

        Timer.text = timeText;
	
	}
}

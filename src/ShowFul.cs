/*
 * Keeps the screen awake and preloads a StartApp ad, showing it at once when FirstScene is set.
 * ShowFreeGames, which TimeControl also calls by name through SendMessage, shows the loaded ad and
 * loads the next one after a successful show.
 */
using UnityEngine;
using StartApp;

public class ShowFul : MonoBehaviour {

    public bool FirstScene;

    // Use this for initialization
    void Start () {

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StartAppWrapper.loadAd();

        if (FirstScene == true)
        {

            ShowFreeGames();

        }
    
    
    }

    public void ShowFreeGames()
    {

        if (StartAppWrapper.showAd())
        {

            StartAppWrapper.loadAd();

        }

    }


}

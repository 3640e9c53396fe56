/*
 * Handles main-menu actions: it shows the saved cash, opens link and rating pages, shows the
 * loading panel and calls GAME_ENGINE.Ads.showAdsFacebook for a level, and confirms quitting
 * through an exit panel.
 */
using UnityEngine;
using UnityEngine.UI;

    public class SocailManager : MonoBehaviour
    {
    public GameObject loading;
    public Text totalcoins;
    public GameObject exitPanal;
 void Start()
    {
        // Time.timeScale persists across scene loads, so a pause left at 0 elsewhere is undone
        // here.
        Time.timeScale = 1;
       exitPanal.SetActive(false);
     }

   void Update()
    {
        // Refreshes the cash text every tenth frame from the PLAYER_CASH preference, which
        // TimeManager and vehicleLockManager write.
        if (Time.frameCount % 10 == 0)
        {
        totalcoins.text = PlayerPrefs.GetInt("PLAYER_CASH").ToString();
        }
    }
    public void more(string link)
    {
        Application.OpenURL(link);
    }

    public void rateUs(string link)
    {
        // Appends the app's bundle identifier to the given link.
        Application.OpenURL(link + Application.identifier);
    }

    public void gotoLevel(string levelName)
    {
        loading.SetActive(true);
 
        GAME_ENGINE.Ads.showAdsFacebook();

    }

    public void getUserName()
    {
        string name = string.Empty;
 
        PlayerPrefs.SetString("playerName", name);
    }

    public void exit()
    {
        exitPanal.SetActive(true);
    }

    public void yes()
    {
        quitGame();
        exitPanal.SetActive(false);
    }
    public void no()
    {
        exitPanal.SetActive(false);
    }

    public void quitGame()
    {
        Application.Quit();
    }
    public void showRewardVideo()
    {
        if (GAME_ENGINE.Ads)
        {
            GAME_ENGINE.Ads.ShowRewardBasedVideo();
        }
        else
        {
            Debug.Log("GAME_EMPIRE Ads Instence not found");
        }
    }
}

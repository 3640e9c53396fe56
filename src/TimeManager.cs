/*
 * Runs the level countdown and keeps the player's cash. The starting time comes from
 * mdrabeRel.levelTimes for the current level, startTimer can replace the remaining time mid-level,
 * and givingStars rates what is left against that starting time.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
 

public class TimeManager : MonoBehaviour
{
    public drabeRel mdrabeRel;
    public GameManager mGameManager;
    public static bool isTimerPaused=true;
    public static float maxTime=120;
    public Text timeText;
    public static TimeManager _instance;
    public GameObject TimerPanel;
    float levelTime;
    void Awake()
    {
        _instance = this;
    }
    void Start()
    {
        maxTime = mdrabeRel.levelTimes[PlayerPositionManager.currentLevel];
        levelTime = maxTime;
    }
    public void updatePlayerCash(int cashEarnd)
    {  
        // Saved under PLAYER_CASH so the menus read the new total.
        GAME_ENGINE.PLAYER_CASH += cashEarnd;
        PlayerPrefs.SetInt("PLAYER_CASH", GAME_ENGINE.PLAYER_CASH); 
    }
    public void startTimer(int seconds)
    {
        maxTime = seconds;
    }
    public void setPlayerCash()
    {

    }
	void Update ()
    {
        
        if (!isTimerPaused)
        {
            maxTime -= Time.deltaTime;
            timeText.text = timeFormater(maxTime);
            if (maxTime<=0)
            {
                mGameManager.timesUpNow();
                timeText.text = "Time's UP";
            }  
        }
    }
    public int givingStars()
    {
        int numStars=0;

        // With levelTime 120, more than 60 seconds left earns 3, more than 20 up to 60 earns 2,
        // and anything else earns 1; with levelTime 30 the middle band is empty, so the result is
        // 3 or 1.
        if ( maxTime>(levelTime/2) )
        {
            numStars = 3;
        }
        else
            if (maxTime <= (levelTime/2) && maxTime > 20)
        {
            numStars = 2;
        }
        else
        {
            numStars = 1;
        }

        return numStars;
    }
    string timeFormater(float time)
    {
        TimeSpan t = TimeSpan.FromSeconds(time);
        return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
    }
}

/*
 * Runs one level's menus and flow. Awake hides every menu and fills the objective text for
 * PlayerPositionManager.currentLevel, then Start shows that objective with time frozen until
 * hideObjective resumes play. Pause, time-out, failure and completion each freeze Time.timeScale,
 * set TimeManager.isTimerPaused and ask the shared GAME_ENGINE instance for an interstitial.
 * Completion pays cash into GAME_ENGINE.PLAYER_CASH and saves it, along with the next level's
 * unlock flag, to PlayerPrefs. nextLevel then advances the static level index and reloads through
 * the "loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;

[CreateAssetMenu]
public class drabeRel:ScriptableObject
{
	public static drabeRel instance;
	public int[] levelTimes;
	public string[] levelObjectives;
}

public class GameManager : MonoBehaviour {
public static GameManager instance;
public drabeRel mdrabeRel;

	public AudioSource mAudioSource;
	public AudioClip bgMusic;
	public AudioClip levelCompleteSound;
	public TimeManager mTimeManager;
	public PlayerPositionManager mPlayerPosManager;
	public Text cashEarn;



	public GameObject pauseMenu;
	public GameObject levelFailedMenu;
	public GameObject levelCompleteMenu;
	public GameObject timesUp;
	public GameObject objectiveMenu;
	public Text objText;

	public GameObject nextBtn;
	public GameObject congo;

	public int howManyLevels;




	// Use this for initialization
	void Awake ()
	{
	// Each level scene's GameManager overwrites the static reference when it wakes, so other
	// scripts reach the current level's manager.
	instance = this;
	// Time.timeScale is global and survives scene loads, and the menus below leave it at 0, so it
	// is reset before play starts.
	Time.timeScale = 1;
		pauseMenu.SetActive (false);
		levelFailedMenu.SetActive(false);
		levelCompleteMenu.SetActive (false);
		objectiveMenu.SetActive (false);
		timesUp.SetActive (false);

				objectiveSetter (PlayerPositionManager.currentLevel);

		}
	
	void Start ()
	{
		// With howManyLevels = 10, level indices 0 to 8 show nextBtn, and index 9, the last, shows
		// congo instead.
		if (PlayerPositionManager.currentLevel < howManyLevels-1) {
						nextBtn.SetActive (true);
						congo.SetActive (false);
				} else {
			nextBtn.SetActive (false);
						congo.SetActive (true);
				}

		// The level opens on the objective menu with time frozen; the player continues through
		// readForGame or hideObjective.
		showObjectives ();
		mAudioSource.clip = bgMusic;
			mAudioSource.Play ();

		}
	
	public void showObjectives ()
	{
		Time.timeScale=0;
		objectiveMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
	}

	public void readForGame ()
	{
		Time.timeScale=1;
		hideObjective ();
	}

	public void hideObjective ()
	{
		objectiveMenu.SetActive (false);
		Time.timeScale=1;
		TimeManager.isTimerPaused = false;
	}

	public void pauseGame()
	{
		pauseMenu.SetActive (true);
		Time.timeScale=0;
		TimeManager.isTimerPaused = true;
		// The null check lets the level run when no GAME_ENGINE instance has been created.
		if (GAME_ENGINE.Ads)
			GAME_ENGINE.Ads.showAdsFacebook();
	}

	public void resumeGame()
	{
		pauseMenu.SetActive (false);
		Time.timeScale=1;
		TimeManager.isTimerPaused = false;
	}

	public void restartGame()
	{
		// Reloads through the loading scene without changing PlayerPositionManager.currentLevel.
		Application.LoadLevel ("loading");
	}

	public void timesUpNow()
	{
		timesUp.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale=0;
		if (GAME_ENGINE.Ads)
			GAME_ENGINE.Ads.showAdsFacebook();
	}

	public void levelFailed()
	{
		levelFailedMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
		Time.timeScale=0;
		if (GAME_ENGINE.Ads)
			GAME_ENGINE.Ads.showAdsUnity();
	}

	public void levelComplete()
	{
		levelCompleteMenu.SetActive (true);
		TimeManager.isTimerPaused = true;
		// Both calls use the level index before nextLevel increments it.
		cashEarned (PlayerPositionManager.currentLevel);
		unlockLevels(PlayerPositionManager.currentLevel);
		Time.timeScale=0;
		TimeManager.isTimerPaused = true;
		if (GAME_ENGINE.Ads)
			GAME_ENGINE.Ads.showAdsUnity();
	}

	public void playLevelCompleteSounds ()
	{
		mAudioSource.clip = levelCompleteSound;
		mAudioSource.Play ();
	}

	void objectiveSetter(int number)
	{
			// Values outside 0 to 9 match no case and leave objText with whatever text it already
			// has.
			switch (number) {
			case 0:
				objText.text = mdrabeRel.levelObjectives [0];
				break;
			case 1:
				objText.text = mdrabeRel.levelObjectives [1];
				break;
			case 2:
				objText.text = mdrabeRel.levelObjectives [2];
				break;
			case 3:
				objText.text = mdrabeRel.levelObjectives [3];
				break;
			case 4:
				objText.text = mdrabeRel.levelObjectives [4];
				break;
			case 5:
				objText.text = mdrabeRel.levelObjectives [5];
				break;
			case 6:
				objText.text = mdrabeRel.levelObjectives [6];
				break;
			case 7:
				objText.text = mdrabeRel.levelObjectives [7];
				break;
			case 8:
				objText.text = mdrabeRel.levelObjectives [8];
				break;
			case 9:
				objText.text = mdrabeRel.levelObjectives [9];
				break;


			}

	}

	void unlockLevels(int number)
	{
		// Completing level index n sets the flag for the level after it; for example, index 3 sets
		// "levelFive". Index 9 has no case, so completing it unlocks nothing.
		switch (number) {
		
				case 0:
		
						PlayerPrefs.SetInt ("levelTwo", 1);
						break;
				case 1:
						PlayerPrefs.SetInt ("levelThree", 1);
						break;
				case 2:
						PlayerPrefs.SetInt ("levelFour", 1);
						break;
				case 3:
						PlayerPrefs.SetInt ("levelFive", 1);
						break;
				case 4:
						PlayerPrefs.SetInt ("levelSix", 1);
						break;
				case 5:
						PlayerPrefs.SetInt ("levelSeven", 1);
						break;
				case 6:
						PlayerPrefs.SetInt ("levelEight", 1);
						break;
				case 7:
						PlayerPrefs.SetInt ("levelNine", 1);
						break;
				case 8:
						PlayerPrefs.SetInt ("levelTen", 1);
						break;
				}
	}

	void cashEarned(int number)
	{
		// Adds 1000*(n+1) for levels 0 to 6, then 8000, 10000 and 12000. Levels 0 to 6 show the
		// cash earned; for example, 4000 on level 3. The last three show the new total.
		switch (number) {

				case 0:
			GAME_ENGINE.PLAYER_CASH += 1000;
			cashEarn.text = "Cash Earned "+ 1000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 1:
			GAME_ENGINE.PLAYER_CASH += 2000;
			cashEarn.text = "Cash Earned "+ 2000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 2:
			GAME_ENGINE.PLAYER_CASH += 3000;
			cashEarn.text = "Cash Earned "+ 3000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 3:
			GAME_ENGINE.PLAYER_CASH += 4000;
			cashEarn.text = "Cash Earned "+ 4000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 4:
			GAME_ENGINE.PLAYER_CASH += 5000;
			cashEarn.text = "Cash Earned "+ 5000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 5:
			GAME_ENGINE.PLAYER_CASH += 6000;
			cashEarn.text = "Cash Earned "+ 6000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 6:
			GAME_ENGINE.PLAYER_CASH += 7000;
			cashEarn.text = "Cash Earned "+ 7000;
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;
				case 7:
			cashEarn.text = "Total Cash"+ (GAME_ENGINE.PLAYER_CASH += 8000);
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;

				case 8:
			cashEarn.text = "Total Cash"+ (GAME_ENGINE.PLAYER_CASH += 10000);
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
						break;
			case 9:
			cashEarn.text = "Total Cash"+ (GAME_ENGINE.PLAYER_CASH += 12000);
			PlayerPrefs.SetInt ("PLAYER_CASH",GAME_ENGINE.PLAYER_CASH);
			break;
				}
	}

	public void nextLevel()
	{
		mTimeManager.setPlayerCash ();
		levelCompleteMenu.SetActive (false);
		Time.timeScale=1;
		// Repeats the unlock already done in levelComplete; setting the same flag to 1 again
		// changes nothing.
		unlockLevels(PlayerPositionManager.currentLevel);
		// The incremented static index is what the next GameManager reads in Awake and Start.
		PlayerPositionManager.currentLevel++;
		Application.LoadLevel ("loading");
	}

	public void backToMain()
	{
		Application.LoadLevel (1);
		if (GAME_ENGINE.Ads)
			GAME_ENGINE.Ads.showAdsUnity();
	}



}

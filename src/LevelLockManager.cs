/*
 * Drives the level select screen. Unlock flags for levels two to ten are read from PlayerPrefs,
 * copied into levelLocks, and used to enable or disable the matching entries of buttons.
 * unlockLevel writes a flag and then refreshes the screen through delayed calls, while Update
 * keeps the coin display in step with the saved cash. The remaining public methods forward
 * rewarded-video requests to the shared GAME_ENGINE instance, move the scroll bar, or start a
 * level by setting PlayerPositionManager.currentLevel and loading the "loading" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelLockManager : MonoBehaviour
{
	bool isLoaded;
	bool isRewardLoaded;

	public GameObject backLoading;
	
	int levelTwo,levelThree,levelFour,
	levelFive,levelSix,levelSeven,
	levelEight,levelNine,levelTen;
	
	public Scrollbar moveSlider;
	public GameObject[] buttons;
	public Text totalcoins;
	/// <summary>
	/// Index i holds the flag for level i + 2, so buttons[i] must be that level's button and
	/// buttons needs at least nine entries.
	/// </summary>
	int[] levelLocks = new int[9];
	
	int howManyUnlockedlevels;
	int currentUnlocking;
	
	public float moveValue = 0.01f;
	void Awake ()
	{
		getAllLevelPrefs ();
	
	}
	
	public void getAllLevelPrefs()
	{
		levelTwo = PlayerPrefs.GetInt ("levelTwo");
		levelThree = PlayerPrefs.GetInt ("levelThree");
		levelFour = PlayerPrefs.GetInt ("levelFour");
		levelFive = PlayerPrefs.GetInt ("levelFive");
		levelSix = PlayerPrefs.GetInt ("levelSix");
		levelSeven = PlayerPrefs.GetInt ("levelSeven");
		levelEight = PlayerPrefs.GetInt ("levelEight");
		levelNine = PlayerPrefs.GetInt ("levelNine");
		levelTen = PlayerPrefs.GetInt ("levelTen");
	}
	
	public void setAllLevelPrefs()
	{
		levelLocks [0] = levelTwo;
		levelLocks [1] = levelThree;
		levelLocks [2] = levelFour;
		levelLocks [3] = levelFive;
		levelLocks [4] = levelSix;
		levelLocks [5] = levelSeven;
		levelLocks [6] = levelEight;
		levelLocks [7] = levelNine;
		levelLocks [8] = levelTen;
	}

	void Start ()
	{
		setAllLevelPrefs();
		lockUnlock ();
		GAME_ENGINE.Ads.showAdsFacebook ();
		
	}
	
	void lockUnlock()
	{
		for (int i=0; i<levelLocks.Length; i++) {
						// A key never saved reads as 0, so those levels stay disabled; unlocked
						// ones are enabled and hide their first child.
						if (levelLocks [i] == 0)
								buttons [i].transform.GetComponent<Button>().interactable = false;
						else {
								buttons[i].transform.GetChild(0).gameObject.SetActive(false);
								buttons[i].transform.GetComponent<Button>().interactable = true;
						}

				}
	}
	
	/// <summary>
	/// levelNumber is the zero-based index that GameManager uses for objectives, cash and unlocks.
	/// </summary>
	public void startLevel(int levelNumber)
	{
		PlayerPositionManager.currentLevel = levelNumber;
		UnityEngine.Application.LoadLevel ("loading");
	}
	
	public void backToMain()
	{
		Application.LoadLevel ("startMenu");
	}
	
	
	public void backToShop()
	{
		backLoading.SetActive (true);
		
	}
	
	void unlockLevels(int number)
	{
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
		// The staggered delays run the refresh in order after the new flag is saved: read the
		// prefs, copy them into levelLocks, then redraw the buttons.
		Invoke ("getAllLevelPrefs", 0.2f);
		Invoke ("setAllLevelPrefs", 0.3f);
		Invoke ("lockUnlock", 0.4f);
	
	}
	
	public void unlockLevel(int i)
	{
		unlockLevels (i);
	}
	
	void Update ()
	{
		// Reads PlayerPrefs every tenth frame, so cash saved elsewhere, such as by a rewarded
		// video, shows up here.
		if (Time.frameCount % 10 == 0) {
						totalcoins.text = PlayerPrefs.GetInt ("PLAYER_CASH").ToString ();
				}
	}
	
	public void showRewaredVideoCoins()
	{
		GAME_ENGINE.Ads.ShowRewardBasedVideo ();
	}
	
	public void LoadRewardedVideo()
	{
		GAME_ENGINE.Ads.LoadFBRewardedVideo ();
	}
	
	public void ShowFBRewardedVideo()
	{
		GAME_ENGINE.Ads.ShowFBRewardedVideo ();
	}
	
	public void moveLeft()
	{
		// Unity keeps Scrollbar.value within 0 to 1; with moveValue 0.01 it takes 100 presses to
		// cross the whole range.
		moveSlider.value += moveValue;
	}
	
	public void moveRight()
	{
		moveSlider.value -= moveValue;
	}

	public void showRewaredVideo ()
	{
		GAME_ENGINE.Ads.ShowRewardBasedVideo ();
	}
}

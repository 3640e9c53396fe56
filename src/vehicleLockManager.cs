/*
 * Runs the vehicle selection screen: it shows one car at a time with its price and stats, lets the
 * player buy locked cars with saved cash, and starts the level with the chosen index. Each car's
 * unlock state lives in PlayerPrefs under its Name, where a missing or zero value means locked,
 * and Awake always unlocks the first car. Every tenth frame done re-reads locks and cash, so
 * changes made elsewhere, such as reward-video cash, appear on screen.
 */
using UnityEngine;
using UnityEngine.UI; 

public class vehicleLockManager : MonoBehaviour {

	public Vehicle[] cars;
	public GameObject outOfCash;
	public GameObject truckHolder, loading,backLoading;
	public string levelName;

	[Header ("Text Fields")]
	public Text plyerCash;
	public Text priceText,name;

	[Header ("Button Fields")]
	public GameObject buyBTN;
	public GameObject playBTN, priceTextHolder;

	[Header ("Slilder from Description")]
	public Slider speedSlider;
	public Slider powerSlider,handlingSlider;
    int index;
    int currentCarPrice;
    void Awake()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetInt(cars[0].Name, 1);
        plyerCash.text = string.Empty + GAME_ENGINE.PLAYER_CASH;
        outOfCash.SetActive(false);
        checkforCarLock();
    }

	void Start()
    {
		changeDiscription(index);
	}
	void checkforCarLock(){
		for (int i = 0; i < cars.Length; i++)
        {
			// GetInt returns 0 for a missing key, so cars never bought start locked.
			if (PlayerPrefs.GetInt(cars[i].Name) == 0)
            {
				cars[i].isLocked = true;
			}
			else
            {
				cars[i].isLocked = false;
			}
		}
	}
	void Update()
    {
		// (cash and cars price)
		if (Time.frameCount % 10 == 0)
        {
			done ();

		}
	}
	public void done()
    {
		checkforCarLock();
        plyerCash.text =string.Empty+ GAME_ENGINE.PLAYER_CASH;
		changeDiscription (index);
	}

	public void changeDiscription(int number)
    {

		for (int i=0;i<cars.Length ;i++ ) {

			if(number == i){
				cars [i].CarObject.SetActive (true);
				currentCarPrice = cars [i].price;
				priceText.text =string.Empty+ currentCarPrice;
				name.text = cars [i].Name.ToString();

				// Stats are on a 0 to 100 scale; a speed of 75 sets the slider to 0.75.
				speedSlider.value=cars [i].speed/100f;
				powerSlider.value=cars[i].power/100f;
				handlingSlider.value=cars [i].handeling/100f;
				if(!cars[i].isLocked)
				{
					playBTN.SetActive (true); 
					buyBTN.SetActive (false);
					priceTextHolder.SetActive (false);
				}
				else
				{
					playBTN.SetActive (false); 
					buyBTN.SetActive (true);
					priceTextHolder.SetActive (true);
				}
			} else {

				cars [i].CarObject.SetActive (false);
			}
		}
	}
	public void playGame()
    {
		// TruckSwitchManager reads this static index in the next scene to pick the truck.
		TruckSwitchManager.SELECTED_TRUCK = index;
        Application.LoadLevel(levelName);
		loading.SetActive(true);
	}
	// buy if player has sufficient balance, else show out of cash
	public void buyVehicle()
    {
        if (GAME_ENGINE.PLAYER_CASH >= currentCarPrice)
        {
            // Cash of 500 buying a 300 car leaves 200, saved before the car's unlock flag is set.
            GAME_ENGINE.PLAYER_CASH -= currentCarPrice;
            PlayerPrefs.SetInt("PLAYER_CASH", GAME_ENGINE.PLAYER_CASH);
            PlayerPrefs.SetInt(cars[index].Name, 1);
            done();
        }
        else
        {
            ShowOutOfCash();
        }

	}
	public void moveLeft()
    {
        if (index <= 0)
        {
            // Moving left from the first car wraps to the last: with 4 cars, index 0 becomes 3.
            index = cars.Length;    
            index--;
        }

        else
        {
            index--;
        }
		changeDiscription(index);
	}
	public void moveRight()
    {
        if (index >= cars.Length - 1)
        {
            // Moving right from the last car wraps to index 0.
            index = -1;
            index++;
        }

        else
        {
            index++;
        }
        changeDiscription(index);
    }
	public void showRewaredVideo()
    {
		GAME_ENGINE.Ads.ShowRewardBasedVideo ();
	}
    private void ShowOutOfCash()
    {
        truckHolder.SetActive(false);
        outOfCash.SetActive(true);
    }
	public void backToSelection()
    {
		truckHolder.SetActive (true);
		outOfCash.SetActive (false);
	}
	public void backToMain()
    {
		backLoading.SetActive (true);
	}
}

/*
 * Sets up the current level at scene start: it records the level, keeps only that level's item
 * group, and after a short delay moves the player and trailer to the level's spawn points and
 * activates the chosen truck. currentLevel is static and zero-based, while the LevelNumber
 * preference written here is one-based and is read by the gameplay scripts. blockOut stays visible
 * until placement is done.
 */
using UnityEngine;

public partial class PlayerPositionManager : MonoBehaviour
{
    public GameManager mGameManager;
    public static PlayerPositionManager instance=null;
    public static int currentLevel;
    public GameObject[] playerPositions;
    public GameObject[] trailerPositions;
    public GameObject[] levelItems;
    public GameObject playerHolder,blockOut;
    public Vector3 trailerOffset;

    public bool testing;
    public int num;
    void Awake(){

        instance = this;
         
        // In testing mode the inspector value num replaces the level set from outside.
        if (testing)
            currentLevel = num;
        PlayerPrefs.SetInt("LevelNumber", currentLevel + 1);

        blockOut.SetActive(true);
    }
    void Start()
    {
        // The 0.2-second delay gives TruckSwitchManager's Start time to pick currentTruck before
        // setPlayerPosition activates it.
        showHideLevelItems(currentLevel); Invoke("playerPosition", .2f);
    }

    void playerPosition()
    {
        setPlayerPosition(currentLevel);
        blockOut.SetActive(false);
    }

    void showHideLevelItems(int num)
    {
        for (int i = 0; i < levelItems.Length; i++)
        {
            if (i == num)
            {
                levelItems[i].SetActive(true);
            }
            else
            {
                // Other level groups are destroyed rather than hidden, so they cannot be brought
                // back later in this scene.
                Destroy(levelItems[i]);
            }
        }

    }

    public void setPlayerPosition(int num)
    {
        for (int i = 0; i < playerPositions.Length; i++)
        {
            if (i == num)
            {
                playerHolder.transform.GetChild(0).gameObject.transform.position = playerPositions[i].transform.position;
                playerHolder.transform.GetChild(0).gameObject.transform.rotation = playerPositions[i].transform.rotation;
                playerHolder.transform.GetChild(0).transform.GetChild(4).gameObject.transform.position = trailerPositions[i].transform.position- trailerOffset;
                playerHolder.transform.GetChild(0).transform.GetChild(4).gameObject.transform.rotation = trailerPositions[i].transform.rotation;
                TruckSwitchManager.instance.activatetruck();
            }
            else
            {
                playerPositions[i].SetActive(false);
                trailerPositions[i].SetActive(false);
            }
        }
    }
}

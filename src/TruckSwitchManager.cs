/*
 * Selects the player's truck for the level and sets the touch control mode. SELECTED_TRUCK is a
 * static index set before the scene loads, by vehicleLockManager.playGame or by testing mode.
 * Start applies it, pointing the RCC scene manager, the RCC camera and the map at that truck and
 * destroying the other four. PlayerPositionManager later calls activatetruck once it has placed
 * the truck.
 */
using UnityEngine;

public class TruckSwitchManager : MonoBehaviour
{
    public static int SELECTED_TRUCK;
    public static TruckSwitchManager instance = null;

    public GameObject currentTruck;
    public int whichPlayer;
    public RCC_Camera CarCam;
    public MapCanvasController map;
    /// <summary>
    /// Needs at least three outlines: index 0 marks buttons, 1 steering, 2 tilt.
    /// </summary>
    public UnityEngine.UI.Outline[] allOutLIne;
    public GameObject p1,p2,p3,p4,p5;
    
    public bool testing;
    void Awake()
    {

        instance = this;
        // In testing mode the inspector value whichPlayer overrides the selection made in the
        // vehicle menu.
        if (testing)
            SELECTED_TRUCK = whichPlayer;
    }

    public void activatetruck()
    {

        // Only activates the object; the caller places the truck first.
        currentTruck.SetActive(true);
    }

	void Start ()
    {
        switchManager(SELECTED_TRUCK);
        // Each scene start resets controls to touch buttons, whatever mode was chosen in an
        // earlier scene.
        useBTNnow();
  	}
        
    /// <summary>
    /// truckIndex is 0 to 4, matching p1 to p5; any other value selects nothing and
    /// currentTruck keeps its inspector value.
    /// </summary>
    public void switchManager(int truckIndex)
    {
        switch (truckIndex)
        {
            case 0:
                {
                    nowInP1();
                    break;
                }
            case 1:
                {
                    nowInP2();
                    break;
                }
            case 2:
                {
                    nowInP3();
                    break;
                }

            case 3:
                {
                    nowInP4();

                    break;
                }

            case 4:
                {
                    nowInP5();

                    break;
                }
        }



    }

    /// <summary>
    /// Each nowInP method follows one pattern: the chosen truck's RCC_CarControllerV3 becomes the
    /// active vehicle and the camera target, its transform drives the map, and the other four
    /// trucks are destroyed, so switchManager can take effect only once per scene.
    /// </summary>
    void nowInP1()
    {
        RCC_SceneManager.Instance.activePlayerVehicle = p1.GetComponent<RCC_CarControllerV3>();
        CarCam.playerCar = p1.GetComponent<RCC_CarControllerV3>();
        currentTruck = p1;
        map.playerTransform = p1.transform;
        Destroy(p2);
        Destroy(p3);
        Destroy(p4);
        Destroy(p5);

    }
    void nowInP2()
    {
        RCC_SceneManager.Instance.activePlayerVehicle = p2.GetComponent<RCC_CarControllerV3>();
        CarCam.playerCar = p2.GetComponent<RCC_CarControllerV3>();
        currentTruck = p2;
        map.playerTransform = p2.transform;
        Destroy(p1);
        Destroy(p3);
        Destroy(p4);
        Destroy(p5);

    }
    void nowInP3()
    {
        RCC_SceneManager.Instance.activePlayerVehicle = p3.GetComponent<RCC_CarControllerV3>();
        CarCam.playerCar = p3.GetComponent<RCC_CarControllerV3>();
        currentTruck = p3;
        map.playerTransform = p3.transform;
        Destroy(p1);
        Destroy(p2);
        Destroy(p4);
        Destroy(p5);

    }
    void nowInP4()
    {
        RCC_SceneManager.Instance.activePlayerVehicle = p4.GetComponent<RCC_CarControllerV3>();
        CarCam.playerCar = p4.GetComponent<RCC_CarControllerV3>();
        currentTruck = p4;
        map.playerTransform = p4.transform;
        Destroy(p1);
        Destroy(p2);
        Destroy(p3);
        Destroy(p5);

    }
    void nowInP5()
    {
        RCC_SceneManager.Instance.activePlayerVehicle = p5.GetComponent<RCC_CarControllerV3>();
        CarCam.playerCar = p5.GetComponent<RCC_CarControllerV3>();
        currentTruck = p5;
        map.playerTransform = p5.transform;
        Destroy(p1);
        Destroy(p2);
        Destroy(p3);
        Destroy(p4);

    }
    public void useBTNnow()
    {
        // Sets the RCC mobile controller globally and highlights the matching outline;
        // useStreeingNow and useTiltNow do the same for steering wheel and gyro.
        RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.TouchScreen;
        allOutLIne[0].enabled = true;
        allOutLIne[1].enabled =false;
        allOutLIne[2].enabled = false;
    }
    public void useStreeingNow()
    {
        RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.SteeringWheel;
        allOutLIne[0].enabled = false;
        allOutLIne[1].enabled = true;
        allOutLIne[2].enabled = false;
    }
    public void useTiltNow()
    {
        RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.Gyro;
        allOutLIne[0].enabled = false;
        allOutLIne[1].enabled = false;
        allOutLIne[2].enabled = true;
    }
}

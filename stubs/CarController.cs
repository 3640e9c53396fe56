// Stand-ins for the car-controller package (RCC_CarControllerV3, RCC_Camera, RCC_SceneManager,
// RCC_Settings, RCC_UIDashboardButton) and the minimap (MapCanvasController), which are not on
// these machines: a vehicle physics package stood in by the fields that the game's scripts set
// and read. Nothing drives, follows or draws.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public float brakeInput, handbrakeInput;
	public bool engineRunning = true, canControl = true;
}

public class RCC_Camera : MonoBehaviour
{
	public RCC_CarControllerV3 playerCar;
	public float TPSHeight, TPSDistance;
}

public class RCC_SceneManager
{
	static RCC_SceneManager instance;
	public static RCC_SceneManager Instance => instance ?? (instance = new RCC_SceneManager());
	public RCC_CarControllerV3 activePlayerVehicle;
}

public class RCC_Settings
{
	public enum MobileController
	{
		TouchScreen,
		SteeringWheel,
		Gyro
	}

	static RCC_Settings instance;
	public static RCC_Settings Instance => instance ?? (instance = new RCC_Settings());
	public MobileController mobileController;
}

public class RCC_UIDashboardButton : MonoBehaviour
{
}

public class MapCanvasController : MonoBehaviour
{
	public Transform playerTransform;
}

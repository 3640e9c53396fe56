/*
 * Provides a shared instance that reports network reachability and shows or hides a no-network
 * panel, pausing the game with Time.timeScale while the panel is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectionavailabiltyModified : MonoBehaviour {

	public static ConnectionavailabiltyModified share;
	public GameObject NonetworkPanel;
	void Awake () {
		share = this;
	}
	// Use this for initialization
	void Start () {
		
	}

	public void CloseNonetworkPanel(){

		Time.timeScale = 1;
		NonetworkPanel.SetActive (false);
		UnsufficienctAmountPanel.share.closeUnsuffienPanel ();	
	}

	/// <summary>
	/// True for any reachability other than NotReachable; it reflects an available network route,
	/// not a working connection.
	/// </summary>
	public bool InternetConectionAvailable() {
		bool status = false;
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			status=false;
		}
		else if(Application.internetReachability != NetworkReachability.NotReachable) {
			status=true;
		}
		return status;
	}

	public void ShowNonetworkPanel(){
		Time.timeScale = 0;
		NonetworkPanel.SetActive (true);
	}
}

/*
 * Sets the ParkingManager flag chosen by tNum while a Player- or Trailer-tagged collider stays
 * inside with the trailer attached, or shows the warning if it is not attached; leaving clears the
 * flag either way.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingTrigger : MonoBehaviour {

	public int tNum;
	public Text warning;
	public ParkingManager tManager;

	private void OnTriggerStay(Collider col)
	{
			if (col.tag == "Player" || col.tag=="Trailer") {
				if (EuroTruckJoint.instance.attached)
				{
					if (tNum == 1)
					{
						tManager.t1 = true;
					} else if (tNum == 2)
					{
						tManager.t2 = true;
					}
				}
				else if(!EuroTruckJoint.instance.attached)
				{
					warning.gameObject.SetActive(true);
				}

			}
	}

	private void OnTriggerExit(Collider col)
	{
		if (col.tag == "Player" || col.tag == "Trailer") {
				if (tNum == 1){
					tManager.t1 = false;
				}else if (tNum == 2){
					tManager.t2 = false;
				}
			}
	}
}

/*
 * Awake stores the instance in static share; closeUnsuffienPanel hides the panel object.
 */
using UnityEngine;

public class UnsufficienctAmountPanel : MonoBehaviour {

	public static UnsufficienctAmountPanel share;
	public GameObject panel;
	void Awake () {
		share = this;
	}

	public void closeUnsuffienPanel(){
		panel.SetActive (false);
	}
}

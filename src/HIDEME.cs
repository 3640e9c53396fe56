using UnityEngine;
using UnityEngine.UI;


public class HIDEME : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	


	/// <summary>
	/// Deactivates the whole GameObject, hiding its children and stopping its Update calls.
	/// </summary>
	public void hideMe()
	{
		
		gameObject.SetActive(false);

	}
  }

using UnityEngine;

public class DifficuiltyController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}


	public void  GameDifficulty(int  index){

		// Stores the chosen difficulty index immediately under the "Difficulty" key.
		PlayerPrefs.SetInt("Difficulty",index);
	}
}

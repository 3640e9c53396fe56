/*
 * Records the selected game mode in PlayerPrefs: 0 alone, 1 team.
 */
using UnityEngine;

public class GameModeCotroller : MonoBehaviour {


	public void AloneGameMode(){
		PlayerPrefs.SetInt ("GameMode", 0);


	}

	public void TeamGameMode(){

		PlayerPrefs.SetInt ("GameMode", 1);

	}
	}

/*
 * Rotates an Image through ad sprites and opens the URL at the same index on click, showing the
 * no-network panel when offline. Without RandomMode it advances one sprite every 5 seconds after a
 * 5-second delay and wraps back to 0; with RandomMode it picks one sprite once at start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameAds : MonoBehaviour {

		public Sprite[] AllAdsTextures;
		public string[] AllGamesURL;
		public int GameIndex;
		public int TotalAds;
		public Image Ad;
		public bool RandomMode;
		// Use this for initialization
		void Start () {
				Ad = gameObject.GetComponent<Image>();
				TotalAds = AllAdsTextures.Length - 1;
				if (!RandomMode) {
					InvokeRepeating ("ShowRandomAds", 5, 5);
				}
				else{
						ShowRandomAds();
				}

		}




		public void ShowRandomAds(){
				if(!RandomMode){
				if (GameIndex < TotalAds) {
						GameIndex ++;
				} else {

						GameIndex = 0;
				}
				}else{
						// The integer Range excludes its upper bound, so adding 1 lets the last
						// sprite be chosen.
						GameIndex = Random.Range(0,TotalAds + 1);
				}
				Ad.sprite = AllAdsTextures [GameIndex];
		}
		public void DownloadBtnClick(){
				if (!ConnectionavailabiltyModified.share.InternetConectionAvailable ()) { 
						ConnectionavailabiltyModified.share.ShowNonetworkPanel();
				} else {

						Application.OpenURL (AllGamesURL [GameIndex]);
				}
		}
		IEnumerator NextAds(){
				while (true) {
						Debug.Log ("Code in  Couroutine");
						ShowRandomAds();
						yield return new WaitForSeconds(2f);
						Debug.Log ("Code in  Couroutine Repeat");
						GameIndex++;
						ShowRandomAds();
				}
		}
}

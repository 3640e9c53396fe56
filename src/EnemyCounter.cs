/*
 * Tracks remaining enemies and level tasks through a shared instance and drives level progress
 * from them. Kills call EnemyDec, which awards cash and, once the count reaches zero, either
 * completes the level or reveals the level's task object and shows a notification; TaskDec then
 * counts tasks down until the last one completes the level. Tasks is indexed by the one-based
 * LevelNumber preference, so level 3 uses Tasks[2], and a null entry skips both activation and its
 * notification.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyCounter : MonoBehaviour {
				public static EnemyCounter _instance;
				public int TotalEnemies;
				public Text TotalEnemiesText;
				public int EnemiesLeft;
				public int TaskTotal;
				public int TaskLeft;
				public GameObject[] Tasks;
				void Awake(){
						_instance = this;
				}
				// Use this for initialization
				void Start () {
						_instance = this;
						EnemiesLeft = TotalEnemies;
						TaskLeft = TaskTotal;
				}

				// Update is called once per frame
				void Update () {
						TotalEnemiesText.text = EnemiesLeft.ToString () + " / " + TotalEnemies.ToString ();
				}

				/// <summary>
				/// With TaskTotal 2, the last kill notifies while TaskLeft is still 2, the first
				/// TaskDec drops it to 1 and notifies, and the second drops it to 0, notifies and
				/// completes the level.
				/// </summary>
				public void TaskDec(){


						if (TaskLeft != 0) {
								TaskLeft--;
								if(TaskTotal!=0){
										GamePlayNotificationController._instace.ShowGamePlayNotification ();
										if(  Tasks[PlayerPrefs.GetInt("LevelNumber")-1]!=null){
												Tasks [PlayerPrefs.GetInt ("LevelNumber") - 1].SetActive (true);
												GamePlayNotificationController._instace.ShowGamePlayNotification ();

										}
								}
								if (TaskLeft == 0) {
										GameManager.instance.levelComplete ();
								}
						}

				}

				public void EnemyDec(){

						// Cash is awarded on every call, even once EnemiesLeft is already zero,
						// and later calls re-run the same end-of-enemies handling.
						TimeManager._instance.updatePlayerCash (100);
						if (EnemiesLeft != 0) {
								EnemiesLeft--;

								if (EnemiesLeft == 0 && TaskTotal == 2) {
										GamePlayNotificationController._instace.ShowGamePlayNotification ();
								} else if (EnemiesLeft == 0 && TaskTotal == 1) {
										if(  Tasks[PlayerPrefs.GetInt("LevelNumber")-1]!=null){
												Tasks [PlayerPrefs.GetInt ("LevelNumber") - 1].SetActive (true);
												GamePlayNotificationController._instace.ShowGamePlayNotification ();
										}								
								} else if (EnemiesLeft == 0 && TaskTotal == 0) {
										GameManager.instance.levelComplete ();
								}


						} else if (EnemiesLeft == 0) {
								if (EnemiesLeft == 0 && TaskTotal == 2) {
										GamePlayNotificationController._instace.ShowGamePlayNotification ();
								} else if (EnemiesLeft == 0 && TaskTotal == 1) {
										if(  Tasks[PlayerPrefs.GetInt("LevelNumber")-1]!=null){
												Tasks [PlayerPrefs.GetInt ("LevelNumber") - 1].SetActive (true);
												GamePlayNotificationController._instace.ShowGamePlayNotification ();
										}								
								} else if (EnemiesLeft == 0 && TaskTotal == 0) {
										GameManager.instance.levelComplete ();
								}
						}

				}

}

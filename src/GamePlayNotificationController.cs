/*
 * Sets the on-screen objective text for the current level, starts the matching countdown, then
 * fades the notification panel in. The level comes from the LevelNumber preference; levels 1 to 3
 * always get the same text and timer, while levels 4 to 10 pick their text from EnemyCounter's
 * state, with one message when enemies are cleared and two tasks remain and another, with a
 * 60-second timer, when one task remains. EnemyCounter drives it, and it reaches TimeManager
 * through its shared instance.
 */
using UnityEngine;
using UnityEngine.UI;
public class GamePlayNotificationController : MonoBehaviour {

	public Animator AnimatorComponent;
	public GameObject notificationPanel;
	/// <summary>
	/// Assigned in Start, so EnemyCounter calls made before this object's Start would find it
	/// unset.
	/// </summary>
	public static  GamePlayNotificationController _instace;
	public Text _notificationText;
	// Use this for initialization
	void Start () {
		_instace = this;
		// Replaces any inspector value with the Animator on the text object, which FadIn and
		// FadOut drive.
		AnimatorComponent = _notificationText.GetComponent<Animator> ();

	}
	public void ShowGamePlayNotification(){
		if(PlayerPrefs.GetInt("LevelNumber")==1){
			_notificationText.text = "Hi, Look in Radar & Find SMG_ GUN Before TimeOut !";
			// startTimer only sets the remaining seconds; the countdown runs only while
			// TimeManager.isTimerPaused is false.
			TimeManager._instance.startTimer (60);
			TimeManager._instance.TimerPanel.SetActive (true);
				}
		if(PlayerPrefs.GetInt("LevelNumber")==2){
			_notificationText.text = "Follow the Radar and  Secret Docs before time up";
			TimeManager._instance.startTimer (60);
			TimeManager._instance.TimerPanel.SetActive (true);
		}
		if(PlayerPrefs.GetInt("LevelNumber")==3){
				_notificationText.text = "Follow the Raddar To Get Exact Location of Hastage!";
			TimeManager._instance.startTimer (30);
			TimeManager._instance.TimerPanel.SetActive (true);


		}

		if(PlayerPrefs.GetInt("LevelNumber")==4){
			// When EnemyDec calls this, TaskLeft still equals TaskTotal; when TaskDec calls, it
			// has already been decremented, so with two tasks 2 means none done and 1 means one
			// remains.
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {
				// Hides the timer without resetting it; the next objective's startTimer sets a new
				// value.
				TimeManager._instance.TimerPanel.SetActive (false);

				_notificationText.text = "FIND RPG ROCKET LAUNCHER TO DESTROY ENEMY TANK";
			} else if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 1) {
				TimeManager._instance.TimerPanel.SetActive (true);
				TimeManager._instance.startTimer(60);

				_notificationText.text = "FIND ARMY TANK & DESTROY IT WITH ROCKET LAUNCHER WITHIN TIME";

			}
	}
		if(PlayerPrefs.GetInt("LevelNumber")==5){
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {
				TimeManager._instance.TimerPanel.SetActive (false);
				_notificationText.text = "FOLLOW THE RADAR AND FIND REMOTE CONTROLE BOMB";
			} else if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 1) {
				_notificationText.text = "LOCAT ARMY TANK ON RADAR, PLANT BOMB ON IT & DESTROY IT WITHIN TIME";
				TimeManager._instance.TimerPanel.SetActive (true);
				TimeManager._instance.startTimer(60);
			}
		}
		if(PlayerPrefs.GetInt("LevelNumber")==6){
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {

			_notificationText.text = "LOCAT HOSTAGE & HELP HIM TO ESCAPE OUT";
			TimeManager._instance.TimerPanel.SetActive (false);

			} else if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 1) {
				TimeManager._instance.startTimer(60);
				TimeManager._instance.TimerPanel.SetActive (true);
				_notificationText.text = "Lead THIS HOSTAGE TO HELICOPTER Before Time Out";


		}
		}

		if(PlayerPrefs.GetInt("LevelNumber")==7){
			// Levels 7 to 10 leave the timer panel as it was for the first objective.
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {

				_notificationText.text = "Find Secret Documnets in Radar";

			} else if (EnemyCounter._instance.TaskLeft == 1&&EnemyCounter._instance.EnemiesLeft==0) {

				_notificationText.text = "Follow the Radar and escape on helicopter !";
				TimeManager._instance.startTimer(60);
				TimeManager._instance.TimerPanel.SetActive (true);
		}
		}
		if(PlayerPrefs.GetInt("LevelNumber")==8){
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {
				
				_notificationText.text = "Hi, change Weapon To Remote Control Bomb & Plant it on Enemy Tank";

			} else if (EnemyCounter._instance.TaskLeft == 1&&EnemyCounter._instance.EnemiesLeft==0) {
				TimeManager._instance.TimerPanel.SetActive (true);
				_notificationText.text = "Follow the Radar and escape on helicopter , Some Enemies are Still there becarefull !";
				TimeManager._instance.startTimer(60);
			}
		}
		if(PlayerPrefs.GetInt("LevelNumber")==9){
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {
				
				_notificationText.text = "Hi, Change Your Weapon To Rocket Launcher and Fire Amunation Room Showing In Radar !";

			} else if (EnemyCounter._instance.TaskLeft == 1&&EnemyCounter._instance.EnemiesLeft==0) {
				TimeManager._instance.TimerPanel.SetActive (true);
				_notificationText.text = "Hi, Good Job escape out on The Helicopter Before Time Out !";
				TimeManager._instance.startTimer(60);
			}
		}
		if(PlayerPrefs.GetInt("LevelNumber")==10){
			if (EnemyCounter._instance.EnemiesLeft == 0 && EnemyCounter._instance.TaskLeft == 2) {

				_notificationText.text = "Follow the Radar and Explode Tank !";

			} else if (EnemyCounter._instance.TaskLeft == 1&&EnemyCounter._instance.EnemiesLeft==0 ) {
				TimeManager._instance.TimerPanel.SetActive (true);
				_notificationText.text = "Follow the Radar and escape on helicopter !";
				TimeManager._instance.startTimer(60);
			}
		}


		// Runs for every level number, including ones with no matching branch, which keep the
		// previous text.
		FadIn ();

		notificationPanel.SetActive (true);

	}
	/// <summary>
	/// Clears FadeIN and sets Fadeout but leaves Play set, and the panel is deactivated at once.
	/// </summary>
	public void HideGamePlayNotification(){
		FadOut ();
		notificationPanel.SetActive (false);
	}
	/// <summary>
	/// Shows the panel with whatever text is already set, without touching timers.
	/// </summary>
	public void ShowRunTimeNotification(){
		FadIn ();

		notificationPanel.SetActive (true);
	}
	/// <summary>
	/// The names Play, FadeIN and Fadeout must match the Animator controller's parameters exactly.
	/// </summary>
	public void FadIn(){
		AnimatorComponent.SetBool ("Play", true);
		AnimatorComponent.SetBool ("FadeIN", true);
		AnimatorComponent.SetBool ("Fadeout", false);
}
	public void FadOut(){
		AnimatorComponent.SetBool ("FadeIN",false);
		AnimatorComponent.SetBool ("Fadeout",true);

}

}

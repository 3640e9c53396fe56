/*
 * Fades a UI image in or out over a given length with coroutines started by FadeIn and FadeOut.
 * The static _instance holds the last Fader whose Start ran.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fader : MonoBehaviour {

	public Image fadeImage;

	public static Fader _instance;

	void Start ()
	{
		_instance = this;
	}

	public void FadeIn (float Length)
	{
		StartCoroutine (DoFadeIn (Length));
	}

	public void FadeOut (float Length)
	{
		StartCoroutine (DoFadeOut (Length));
	}

	private IEnumerator DoFadeIn (float fadeLength)
	{
		Debug.Log ("Code in fadein");
		float time = 0;
		while (time < fadeLength) {
			Color tempColor = fadeImage.color;

			time += Time.deltaTime;
			// Reversed bounds make alpha fall from 1 to 0, e.g. length 2 and time 0.5 give 0.75.
			tempColor.a = Mathf.InverseLerp (fadeLength, 0, time);

			fadeImage.color = tempColor;

			yield return null;
		}
		// DoFadeOut re-enables the image before its next use.
		fadeImage.enabled = false;
	}

	private IEnumerator DoFadeOut (float fadeLength)
	{
		fadeImage.gameObject.SetActive(true);
		fadeImage.enabled = true;
		Color tempColor = fadeImage.color;
		tempColor.a = 0;
		fadeImage.color = tempColor;

		float time = 0;
		while (time < fadeLength) {

			time += Time.deltaTime;
			// Alpha rises from 0 and clamps at 1, leaving the image fully opaque and enabled.
			tempColor.a = Mathf.InverseLerp (0, fadeLength, time);

			fadeImage.color = tempColor;

			yield return null;
		}

	}
		
}

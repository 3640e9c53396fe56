/*
 * Shows one object of sets at a time, hiding the others, and moves to the next every waitTime
 * seconds, looping forever.
 */
using UnityEngine;
using System.Collections;

public class arrowCortine : MonoBehaviour {
	public GameObject[] sets;
	public float waitTime;
	public int index;

	void Start () {
		StartCoroutine(arrow());
	}
	
	void Update () {
	}

	IEnumerator arrow (){
		while(true){
			for (int i=0; i<sets.Length; i++) {
				if (i==index){
					sets[i].SetActive(true);
				}else{
				
					sets[i].SetActive(false);
				}
			}
			// With three sets, the shown index goes 0, 1, 2 and then back to 0.
			index++;
			if(index>=sets.Length){
				index=0;
			}
			yield return new WaitForSeconds(waitTime);
		}
	}
}

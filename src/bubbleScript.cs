/*
 * Once the mouse is first pressed, waits three seconds, shows the head and bubble with an opening
 * line picked by whether a high score is saved, then swaps in random taunts every stoppageTime
 * seconds while the button is held.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class bubbleScript : MonoBehaviour {

	public GameObject head,bubble;
	public Text taunt;
	public string[] listOfTaunts;
	float timer;
	public float stoppageTime;
	bool firstTime=true;

	void Start () {
		// Pushes timer far ahead so no random taunt appears before waqt resets it.
		timer = Time.time + 1000;
	}

	void Update () {
		if(Input.GetMouseButton(0)){
			if(firstTime){
				StartCoroutine(waqt());
				firstTime=false;
			}
			if(Time.time>timer){
				// Integer Random.Range excludes the upper bound, so this picks from index 2 up,
				// keeping 0 and 1 for the opening lines.
				int randomTaunt = Random.Range(2,listOfTaunts.Length);
				taunt.text = listOfTaunts[randomTaunt];
				timer=Time.time+stoppageTime;
			}
		}
	}

	IEnumerator waqt(){
		yield return new WaitForSeconds(3);
		head.SetActive(true);
		bubble.SetActive(true);
		if(PlayerPrefs.GetInt("HighScore",0)==0){
			taunt.text = listOfTaunts[0];
		}else{
			taunt.text = listOfTaunts[1];
		}
		timer=Time.time+stoppageTime;
	}
}

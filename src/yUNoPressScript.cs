using UnityEngine;

/// <summary>
/// Letting go ends the round: once the thumb has been down, lifting it while not paused stops the
/// hazards, keeps a beaten high score and shows the end box. After a pause only a lift after the
/// thumb is back down counts.
/// </summary>
public class yUNoPressScript : MonoBehaviour {
	public bool isPaused;//IF THE PAUSE IS UP
	public GameObject endBox;//THE ROUNDS END BOX WITH RESTART AND MENU
	bool wasDown;//IF THE THUMB HAS BEEN DOWN
	void Update () {
		if(isPaused){//NO LETTING GO IN THE PAUSE
			wasDown=false;//FORGET THE OLD PRESS
		}else if(Input.GetMouseButton(0)||Input.touchCount>0){//THUMB ON
			wasDown=true;//REMEMBER IT
		}else if(wasDown){//Y U NO PRESS
			isPaused=true;//ONLY ONE END
			gameObject.GetComponent<stickManagerScript>().itsTimeToEnd=true;//STOP THE HAZARDS
			gameObject.GetComponent<scoreScript>().pausedScreen=true;//FREEZE THE SCORE
			int score=gameObject.GetComponent<scoreScript>().score;//THE FINAL SCORE
			if(score>PlayerPrefs.GetInt("HighScore",0)){//A NEW BEST
				PlayerPrefs.SetInt("HighScore",score);//KEEP IT
			}
			endBox.SetActive(true);//SHOW THE END BOX
		}
	}//END UPDATE
}//END SCRIPT

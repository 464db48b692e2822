using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The score rises one a fixed step while the thumb is held and the game is not paused; the
/// hazards take their points off it.
/// </summary>
public class scoreScript : MonoBehaviour {
	public int score;//THE SCORE
	public bool pausedScreen;//IF THE PAUSE SCREEN IS UP
	public Text scoreText;//WHERE THE SCORE SHOWS
	void FixedUpdate () {
		if((Input.GetMouseButton(0)||Input.touchCount>0)&&!pausedScreen){//THUMB ON AND NO PAUSE
			score++;//ONE MORE POINTO
		}
		scoreText.text=score.ToString();//SHOW IT OFF
	}//END FIXE
}//END SCRIPT

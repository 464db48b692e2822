using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


/// <summary>
/// Drives the intro hint, the red to white background fade, thumb tracking, the three-finger pause
/// and the fade out to the next scene.
/// </summary>
public class inGameUI : MonoBehaviour {
	public GameObject circle; //THE CIRCLE TO SHRINK
	public GameObject hand;//THE HAND TO FADE
	public GameObject pauseBox;//THE PAUSEBOXE
	public GameObject helpBox;//THE HELP BOXE
	public GameObject red;//THE RED OVERLAY
	public GameObject dont;//THE DONT LET GO
	public GameObject thumb;//THE THUMB
	bool restart;//IF THE GAME RESTARTS
	public bool end;//IF THE GAME ENDS
    Vector3 thumbPoint;//THE THUMB POINT
    RectTransform circleRect;//THE CIRCLE RECT
    Image circleImage;//THE CIRCLE IMAGE
    Image handImage;//THE HANDS IMAGE
    Image redImage;//THE REDS IMAGE
    Color color;//GENERAL COL
    Color colorCircle;//CIRCLE COL
    Color colorHand;//HANDCOL
    Color colorRed;//REDCOL
	public float offset=.01f;//COLLOFFSET
	public float offsetCircle=.05f;//RECTOFFSET
	bool backgroundColorG=true;//IF IT NEEDS TO CHANGEG
	bool backgroundColorB=true;//IF IT NEEDS TO CHANGEB
	bool handFadeIN=true;//IF THE HAND NEEDS TO FADE IN
	bool start=true;//IF THE CIRCLE IS GOIN DOWN
	void Start () {
		// Color fields default to 0, so color starts as (1,0,0,1). FixedUpdate then raises g and b
		// to fade the background from red to white.
		color.r=1;
		color.a=1;
		circleRect=circle.GetComponent<RectTransform>();
		circleImage=circle.GetComponent<Image>();
		redImage=red.GetComponent<Image>();
		handImage=hand.GetComponent<Image>();
		colorCircle=circleImage.color;
		colorHand=handImage.color;
		colorHand.a=0;
		handImage.color=colorHand;
		dont.SetActive(false);
		red.SetActive(false);
		pauseBox.SetActive(false);
		StartCoroutine(dontLetGo());
	}//END OF START
	IEnumerator theEnd(){//THE ENDER
		yield return new WaitForSeconds(1);//WAIT
		// Restart loads "Two", the same scene menuScript loads for Play. Yes and Menu both load
		// "One".
		if(restart){
			Application.LoadLevel("Two");//LOAD THE NEXT
		}else{
			Application.LoadLevel("One");//LOAD THE MENU
		}
	}//END
	IEnumerator dontLetGo(){//DONTLETGO BYY
		yield return new WaitForSeconds(1);//WAIT
		dont.SetActive(true);//DONT LET U GO
	}//END 
	//RUNS EVERY FIXED STEP
	void FixedUpdate () {
		//END GAME
		if(end){//IF THE END BOOLIAN IS TRUE
			// The overlay alpha rises 0.02 per fixed step, reaching opaque after 50 steps.
			colorRed.a+=offset*2f;//SUM
			redImage.color=colorRed;//SULLY RED
			// This stays true once alpha reaches 1, so a new theEnd starts on every later fixed
			// step until the scene loads.
			if(colorRed.a>=1){//IF WE NEED TO GO
				StartCoroutine(theEnd());//YEA WE ARE READY
			}
		}
		//FADE IN CAMERA
		if(backgroundColorG){//IF THE BG G COLOR IS TRUE
			// The test is >1 rather than >=1, so g ends just past 1 after about 100 steps of 0.01,
			// about 2 s at the default fixed step.
			if(color.g>1){//GET THE G COLOR
				backgroundColorG=false;//IF IT NEEDS TO STOP TURN IT OFF
			}else{//OTHERWISE
				color.g+=offset;//INCREASE THE GEE OFFSET
				Camera.main.backgroundColor=color;//SET IT ON EVERYTHING
			}
		}
		if(backgroundColorB){//IF THE BE COLOR CHANGE IS TRUTH
			if(color.b>1){//IF ITS TIME TO STOP
				backgroundColorB=false;//IF IT NEEDS TO STOP TURN IT OFF
			}else{//OR NEED NEED TO KEEP GOIN
				color.b+=offset;//INCREASE THE BEE OFFSET
				Camera.main.backgroundColor=color;//SET IT TO EVERYTHING
			}
		}
		//DETECT TOUCH AND FADE OUT HAND AND RECT
		if(Input.GetMouseButton(0)||Input.touchCount>0){//IF THERS A THUMB TOUCHO
            // Input.mousePosition also follows the first touch on mobile, which covers both the
            // mouse and touch cases.
            thumbPoint=Camera.main.ScreenToWorldPoint(Input.mousePosition);//SET THE POINT WHERE THE THUMB ARE
            thumbPoint.z = 0f;//MAKE THE THUMBPOINT FLAT
			thumb.transform.position=thumbPoint;//SET THOSE THING
			dont.SetActive(false);//HIDE THE DONT LET GO
			// Three or more touches, or the middle mouse button, pause the game.
			if(Input.touchCount>2 || Input.GetMouseButton(2)){//ON MORE THAN 2 FINGERS THE PAUSE KICKS IN
				this.gameObject.GetComponent<scoreScript>().pausedScreen=true;//TURN ON THE PAUSE SCREEN
				thumb.SetActive(false);//HIDE THE THUMB
				this.gameObject.GetComponent<stickManagerScript>().itsTimeToEnd=true;//TELL THE STICKY MANAGER TO STOP
				// Off then on restarts the pause box even if it is already shown. The branch
				// repeats every fixed step while the fingers stay down.
				pauseBox.SetActive(false);//REBOOT THE PAUSE BOX
				pauseBox.SetActive(true);//START HER UP
				gameObject.GetComponent<yUNoPressScript>().isPaused=true;//TURN ON THE U NO PREZE DOOD SCRIPT
			}
			if(colorHand.a<=1){//ONLY IF THE SHIT IS STILL VISIBOO
				colorHand.a-=offsetCircle;//FADE THE HAND AND CIRCLE OUT
				handImage.color=colorHand;//GIVE THE HAND COLOR
				circleImage.color=colorHand;//GIVE THE CIRCLE COLOR
				// Any touch ends the looping circle intro for good.
				start=false;//NO MORE CIRCLEO SHRINKOS
				if(colorHand.a<=0){//IF THEY ARE FULLY FADED
					hand.SetActive(false);//LEAVE THE HAND
					circle.SetActive(false);//LEAVE THE CIRCLE TOO
				}
			}
		}else{//IF NO TUHMBOOOOO
		//START
			if(start){//ONLY ON THE START STARTO
				Vector3 sca=circleRect.localScale;//GET THE CIRCLE RECT
				// The circle grows from 0 to 1 in 20 steps of 0.05. Past half size it loses 0.1
				// alpha per step, so it is clear at full size. It then snaps back to 0 and opaque.
				if(sca.x>=1){//IF THE CIRCLE IS BIG BOYOS
					sca.x=0f;//SMALLFY JIT
					sca.y=0f;//SM ALL
					sca.z=0f;//DIZ
					colorCircle.a=1;//COLOR UP
				}else{//ELSE GROW IT
					if(sca.x>=.5){//PAST THE HALFWAY
						colorCircle.a-=offsetCircle*2;//FADE IT
					}
					sca.x+=offsetCircle;//INCREASE BABY X
					sca.y+=offsetCircle;//INCREASE BABY Y
					sca.z+=offsetCircle;//INCREASE BOY Z
				}
				circleRect.localScale=sca;//SET THAT FO
				circleImage.color=colorCircle;//CIRC COLORE
			}
			if(handFadeIN){//IF THE HAND NEEDS TO BE FADED IN
				colorHand.a+=offsetCircle;//INCREASE THE HAND ALFA COLOR
				handImage.color=colorHand;//I GIVE
				if(colorHand.a>=1){//WHEN ITS FULLY VISIBLE
					colorHand.a=1;//CLAMP IT
					handImage.color=colorHand;//GIVE THE HAND ITS COLOR
					handFadeIN=false;//NO MORE HAND FADEIN EMO
				}
			}
		}//END TOUCH
	}//END OF UPDATE FUNC
	/// <summary>
	/// The string comes from the UI buttons. No clears every pause flag set in FixedUpdate. Yes,
	/// Restart and Menu start the red fade, which ends in theEnd.
	/// </summary>
	public void buttonFunction(string name){
		if(name=="No"){//BACK TO THE GAME
			helpBox.SetActive(false);//TURN OFF THE HELP BOX BOIS
			this.gameObject.GetComponent<scoreScript>().pausedScreen=false;//TURN OFF THE PAUSE SCREEN
			thumb.SetActive(true);//TURN ON THE THUMB AGAIN
			thumb.GetComponent<spinnerScript>().resetThis=true;//TURN ON RESET COLO
			this.gameObject.GetComponent<stickManagerScript>().itsTimeToEnd=false;//NO MORE TO THE END
			pauseBox.SetActive(false);//TURN OFF THE PAUSE BOX
			gameObject.GetComponent<yUNoPressScript>().isPaused=false;//IS GO NO MORE
		}else if(name=="Yes"){//YA YAH
			red.SetActive(true);//RED TURN ON MY BAYABEEEEEEEE
			// The image's own color is copied so its rgb is kept and only alpha starts from 0.
			colorRed=redImage.color;//SET RED TO ITS PUBLIC
			colorRed.a=0;//SET THE RED COL TO TRANSPARENCY
			end=true;//END THE GAME
		}else if(name=="Restart"){//IF WE WANT TO RESTART
			red.SetActive(true);//TURN ON THE RED  SCREEN
			colorRed=redImage.color;//LOAD UP THE REDIMG
			colorRed.a=0;//TURN IT TRANSPARENT
			restart=true;//YOU WANNA RESTART
			end=true;//END THE GAME
		}else if(name=="Menu"){//BACK TO THE MENU
			red.SetActive(true);//SET THE RED MY BEYATCH
			colorRed=redImage.color;//PULL UP THE RED COLOR
			colorRed.a=0;//TAKE AWAY THE ALFA VALUE
			end=true;//END THE GAME
		}else if(name=="Help"){//YOU WANNA HELP
			helpBox.SetActive(true);//SHOW THE HELP BOX
		}
	}//END BUTTONIT
}

using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

using System;
/// <summary>
/// Intro: the hole grows to full scale, then the background turns black, the hole hides and the
/// character appears and grows to 6 a second later. Play reverses this: the hole fades in, shrinks
/// to nothing and scene "Two" loads.
/// </summary>
public class menuScript: MonoBehaviour {
	public GameObject character;//THE CHAPOTS
	public GameObject blackHole;//THE INK
	public GameObject red;//THE ELFLOW
	public GameObject infoBox;//THE BOXOHO
	public GameObject toast;//THE DEBUG PLAT
	public Text debugger;//THE DEBUG TEXT
	Image blackHoleColor;//THE INK COLOR
	RectTransform scalar;//THE HOLE RECT
	RectTransform containerScalar;//THE CONTAINOR
	public float offset=.01f;//THE HOLE SCALE
	public float offset2=.01f;//THE BIG SCALE
	public float offset3=.1f;//THE BIG DUD SCALE
	bool fadeIn=true;//IF THE HOLE NEED TO GROOW
	bool fadeIn2;//IF THE BOX BOYS NEED TO FADE IN
	bool fadeIn3;//IF THE BOXERS NEED
	bool fadeOut;//IF THE BLACKHOLEXS NEED TO FADE OUT 
	bool fadeOut2;//IF THE BOX COOES
	bool fadeOut3;//IF THE BOZX CNO
	//ADMOB
	public void ShowInterstitialAds(){
		// Called both when the info box opens and when it closes.
		AdmobAdds.Load_Interstitial();//ONLY IF U CLICK IT
	}
	public void hideBanner(){
	}
	void Start () {
		red.SetActive(false);//TURN OFF THE RED
		blackHole.SetActive(true);//TURN ON THE BUSK
		character.SetActive(false);//THE NIMJA
		character.transform.localScale=new Vector3(0,0,0);//NANO SCALED
		scalar=blackHole.GetComponent<RectTransform>();//SET THE RECTO
		scalar.localScale=new Vector3(0,0,0);//FUCKING NANO
		blackHoleColor=blackHole.GetComponent<Image>();//FOR THE INKO
		// Time.time counts from app launch, not scene load. Login and the ADSync reset only run
		// when the menu is reached within the first 5 s, and later returns to the menu skip them.
		if(Time.time<5){//IF WE IWTHIN THE FIRST 5 SECONDS OF THE SCRIPT STARTING
			PlayerPrefs.SetInt("ADSync",0);//OFF FOR THE ADI SYNCO
			//LOGIN
			PlayGamesPlatform.Activate();
			// The login result is stored in PlayerPrefs "gpgsLogin" as 1 or 0 for the Lead button.
			Social.localUser.Authenticate((bool success) => {
		        if (success){
		        	PlayerPrefs.SetInt("gpgsLogin",1);//SUCCESS!!!
		        }else{
		        	PlayerPrefs.SetInt("gpgsLogin",0);//FAIL
		        }
		        return;
		    } );
			
		}
		if(GoogleAnalytics.instance){//IF ANALYTICS IS THERE
			GoogleAnalytics.instance.LogScreen("Main Menu");//LOG THE MENU SCREEN
		}
	}//END START
	void FixedUpdate () {
		if(fadeIn){//IF WE ARENT DONE WITH THE HOLE        
			Vector3 sca= scalar.localScale;//GET THE SCALLEd
			scalar.localScale=new Vector3(sca.x+offset,sca.y+offset,sca.z+offset);//GROWR
			// The test uses the scale read before this step's growth, so at 0.01 it passes near
			// 0.96 and the scale is then forced to exactly 1.
			if(sca.x>.95){//IF ITS BIG ENOUCH
				fadeIn=false;//WE OK WE TURN OF FADE IN
				StartCoroutine(waiter2());//WAIT FIRSTED
				scalar.localScale= new Vector3(1,1,1);//KEEP IT LEGAL ON FULL SCALE BABYYZYZYYYZYX
				Camera.main.backgroundColor=Color.black;//CHANGE THE BGCAM TO BALCK THAT INNKKKK
				blackHole.SetActive(false);//CLOSE THE HOLES!!!
				character.SetActive(true);//BRING BACK THE CHARACTER!!
				red.SetActive(true);//BRIGN BACK THE RED TOO!
			}
		}
		if(fadeIn3){//IF THE CHARACTER IS STILL SMALL
			Vector3 boxScaler=character.transform.localScale;//GET THE SCALE
			// At 0.1 per step the character passes 5.8 after about 58 steps and is snapped to 6.
			if(boxScaler.x>5.8f){//IF ITS BIG ENOUGH
				character.transform.localScale=new Vector3(6,6,6);//YEA MAKE THEM SCLAER!
				fadeIn3=false;//NO MORE FADIONA
			}else{//ELSE
				character.transform.localScale=new Vector3(boxScaler.x+offset3,boxScaler.y+offset3,boxScaler.z+offset3);//INCREASE!
			}
		}
		if(fadeOut){//IF WE WANT TO FADE OUT AND CHANGE LEVELS
			Color collin=blackHoleColor.color;//GET THE CURRENT INK COLOR
			// Alpha rises 0.05 per step, passes 0.9 after about 19 steps, and is then set to fully
			// opaque.
			if(collin.a>.9){//IF WERE READY TO DO THE
				collin.a=1;//MAKE IT FULLY OPAQUE
				fadeOut=false;//NO MORE FADING!
				red.SetActive(false);//TURN OFF THE RED
				character.SetActive(false);//TURN OFF THE NINJA
				fadeOut2=true;//TURN ON FADE OUT 2 CHERRIO
			}else{
				collin.a=collin.a+.05f;//INCREASE THE ALFA PROGRESSIVELY
			}
			blackHoleColor.color=collin;//SET THE COLIONINHO
		}
		if(fadeOut2){//IF WE ARE SHRINKING THIS OUT OF EXISTENCE
			Vector3 scalee=scalar.localScale;//GETTHE SCALER
			// fadeOut2 is never cleared, so once under 0.1 it re-zeroes the scale and sets
			// fadeOut3 every step.
			if(scalee.x<.1){//IF WE ARE SMALL ENOUGH
				scalar.localScale=new Vector3(0,0,0);//ZERO THE SIZE
				fadeOut3=true;//YO FADE OUTT THRREEEEEEOLO
			}else{//ELSE
				scalar.localScale=new Vector3(scalee.x-offset2,  scalee.y-offset2,  scalee.z-offset2);//YES I SHRANK LEFTY
			}
		}
		if(fadeOut3){//IF WERE READY TO FADE OUT CONYINNIE
			if(scalar.localScale.x<.1){//IF W ARE SURE THE HOLE IS SMAILLER THAN THIS SEL
				// A new loadIT starts on every fixed step from here until the scene changes. Each
				// one loads "Two" after 1 s.
				StartCoroutine(loadIT());//YES IT SHALLLLL BEEEE DER
            }
		}
		// The Android back button arrives as KeyCode.Escape, so it quits from the menu.
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();//FUCK AWN
		}//END ESCAPE MO
	}//END OF FIXE PUDATE
	IEnumerator waiter2(){//MENUS PARTY
		yield return new WaitForSeconds(1);//YIE LD UNTIL
		fadeIn2=true;//YES THE BOX IS READY
		fadeIn3=true;//YES THE BOXER ARE READY TO READY
	}//ENDO MENUS PARTY
	IEnumerator loadIT(){//INCASE YOURE LOADING THE LEVEL
		yield return new WaitForSeconds(1);//YIELD
		Application.LoadLevel("Two");//BOOOM
	}//ENDOD
	public void buttonFunction(string name){//MENUS BUTTON THING SPEEDINC UP
		if(name=="Play"){//THE BUTTON IS PLAY
			hideBanner();//HIE THIS SHIT
			// The red background shows through while the hole image fades in from transparent.
			Camera.main.backgroundColor=Color.red;//GIVE THE BG SOME COLOR
			blackHole.SetActive(true);//TURN ON THE HOLE
			Color yee=blackHoleColor.color;//GET THE HOLE COLOR
			yee.a=0;//MAKE IT TRANSPARENT
			blackHoleColor.color=yee;//SET IT BACK
			fadeOut=true;//TURN FADIN OUT ON DAT NOW
		}else if(name=="Rate"){//RATO
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");//YEE
		}else if(name=="More"){//YOU LIKE MPORORO
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");//YOYU DEEEAEL
		}else if(name=="Info Close"){//THE CLOSE BUTTON ON THE INFO
			infoBox.SetActive(false);//GET OUT
			ShowInterstitialAds();//SHOW THE AD
		}else if(name=="Info"){//THE INFO
			infoBox.SetActive(true);//GRRRR
			ShowInterstitialAds();//SHOW THE AD
		}else if(name=="Lead"){//THE FUKIN BOARD
			// The cached flag decides the path. When it is 0, login is retried and the board opens
			// only on success.
			if(PlayerPrefs.GetInt("gpgsLogin")==1){//IF WE ARE LOGGED IN
				debugger.text="success mofo 2";//DEBYG
				PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");//SHOW THE LEADBIRZ
		        
			}else{
				Social.localUser.Authenticate((bool success) => {//TRY TO LOG IN AGAIN
					if (success){
						PlayerPrefs.SetInt("gpgsLogin",1);//SUCCESS!!!
						PlayGamesPlatform.Instance.ShowLeaderboardUI("YOUR_LEADERBOARD_ID");//SHOW THE LEADBIRZ
					}else{
						PlayerPrefs.SetInt("gpgsLogin",0);//FAIL
					}
					return;
				} );
			}
		}
	}//END BUTTONFUN
}//END SCRIPT

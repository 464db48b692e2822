using UnityEngine;
using System.Collections;

/// <summary>
/// Gun hazard cycle: preReady slides to showPoint, readier sets ready after pauseBeforeFire, ready
/// fires a burst, hidee sets hider, and hider slides back to hide and frees the manager.
/// </summary>
public class firstStickyScript : MonoBehaviour {
	//PUBLIC
	public GameObject bullet;//BULLET PREFAB
	public GameObject hide;//WHERE THE STICKY GOES TO HIDE
	public GameObject hand;//THE HAND THAT HOLDS THE GUN
	public GameObject showPoint;//WHERE THE STICKY GOES TO SHOW ITSELF
	public GameObject manager;//THE GAME MANAGER
	public GameObject shogunLoadSound;//EACH GUNS LOADING SOUND
	public bool ready;//IF THE COROUTINE TELL US THAT THE GUN IS READY TO BE FIRED
	public bool hider;//IF THE COROUTINE TELLS US ITS TIME TO FUCKING HIDE
	public float fire2;//LATENCY BETWEEN BULLET FIRE
	public float pauseBeforeFire;//LATENCY BEFORE THE FIRE COMMANDS PLAY
	public int maxBullets;//MAX NUMBER OF BULLETS PER GUN
	public bool preReady=true;//TRUE = IT CAN SHOW
	void Start () {
		hand.SetActive(false);//TAKE AWAY THE HANDDDDDDDD
		if(this.gameObject.name=="shotgunSticky"){//IF THIS IS SHOTGUN
			shogunLoadSound.SetActive(false);//KINDA REDUNDANT
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(preReady){//UNTIL THE SHOW POINT ANIMS HAVE FINALLY FINISHHED
			// Unity's Vector3 == compares approximately, and MoveTowards lands exactly on the
			// target once within one step, so arrival is detected.
			if(this.transform.position==showPoint.transform.position){//ONCE WE REACH THE SHOW POINT
				if(this.gameObject.name=="shotgunSticky"){//IF WE ARE IN SHOTGUN
					shogunLoadSound.SetActive(true);//BABOOM
				}
				hand.SetActive(true);//SHOW THE HAND
				StartCoroutine(readier(pauseBeforeFire));//AND GET READY TO FIRE
				preReady=false;//AND NOT BE IN PRE READY FIRE MODE ANYMORE
			}else{
				// Moves at 10 world units per second.
				this.transform.position=Vector3.MoveTowards(this.transform.position,showPoint.transform.position,Time.deltaTime*10);
			}
		}
		if(ready){//OKAY KIDS LETS FIRED THE GUN FINALLY ITS TIME
			// Integer Random.Range excludes the max, so maxBullets 5 gives 1 to 4 bullets. When
			// maxBullets is 1, min is returned and the burst is 1.
			int numberOfBullets=Random.Range(1,maxBullets);//WHATS THE NUMBER OF BULLETS THIS TURN
			for(int i=0;i<numberOfBullets;i++){//FOR EACH BULLET
				// Bullet i waits fire2*i, so the first fires at once. With fire2 0.2 and 3
				// bullets, shots go at 0, 0.2 and 0.4 s.
				StartCoroutine(fire(fire2*i));//BULLETT + PAUSE
			}
			ready=false;//TURN THE FIRE OFF
			// The hide delay is 0.5 s per bullet from the start of the burst. Bullets still
			// pending when hider turns on spawn from wherever the gun has moved to.
			StartCoroutine(hidee(numberOfBullets*.5f));//AND SET A TIMER TILL THE THING GOES AWAY
		}      
		if(hider){//MOVES THE GUN BACK TO ITS PLACE THEN TELLS MANAGER ITS DONE
			if(this.gameObject.name=="shotgunSticky"){//IF WE ARE IN SHOTGUN
				shogunLoadSound.SetActive(false);//SHUT OFF THE LOAD SOUND
			}
			hand.SetActive(false);//TAKE MUH HAND BACK
			this.transform.position=Vector3.MoveTowards(this.transform.position,hide.transform.position,Time.deltaTime*10);
			if(this.transform.position==hide.transform.position){//WHEN THE GUN GETS BACK TO THE HIDE SPOT
				hider=false;//NO MORE HIDIN
				// The manager is signalled only once the gun is back at the hide point.
				manager.GetComponent<stickManagerScript>().areWeFree=true;//BACK TO MANAGER
			}
		}
	}//END OF UPDATE FUNC
	IEnumerator readier(float sec){//THE READIER CLOCK COROUTINE
		yield return new WaitForSeconds(sec);//YIELD UNTILL
		ready=true;//EL READY
	}//END 
	IEnumerator fire(float sec){//FIRE LATENCY COROUTINE FOR MULTIBULLETS
		yield return new WaitForSeconds(sec);//YIELD UNTIL
		Instantiate(bullet,this.transform.position,this.transform.rotation);//EL BULLETO
	}//END 
	IEnumerator hidee(float sec){//CLOCK TO HIDE THE GUN
		yield return new WaitForSeconds(sec);//YIELD UNTIL
		hider=true;//YO YOU HIDE YOUR GUN
	}//END FI
	/// <summary>
	/// Touching the gun body only vibrates and leaves the score unchanged.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){//IF THE COLLIDER ITS THUMB HES DONE FOR
		if(other.name=="thumb"){//THE THUMB
			Handheld.Vibrate();//VIBE CHECK
		}
	}//END COLLI

}//ENDSTICKY

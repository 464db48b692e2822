using UnityEngine;
using System.Collections;

public class grenadierScript : MonoBehaviour {
	public GameObject grenade;//THE GRENADE
	public GameObject hidePoint;//THE HIDE POINT
	public GameObject showPoint;//THE SHOW POINT
	public GameObject manager;//THE MANAGER
	public bool ready;//IF ITS READY TO THROW
	public bool hider;//WE GOTTA GET THESE THINGS TO HIDE
	public float pauseBeforeFire;//THE AMOUNT OF TIME WE ARE LATENT TO FIRE
	Vector3 thumbPoint;//THE PLACE THE THUMB IS
	public bool preReady=true;//BEFORE THIS MIGHTY SHOT
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButton(0)){//COMMANDOOO
			thumbPoint=Camera.main.ScreenToWorldPoint(Input.mousePosition);//GET THE THUMBO LOCATION
		    thumbPoint.z = 0f;//KEEP ITS Z FLATT
			// While touched, the show point follows the thumb's x plus 0.5 and keeps its own y and
			// z.
			showPoint.transform.position=new Vector3(thumbPoint.x+.5f,showPoint.transform.position.y,showPoint.transform.position.z);
		}
		if(preReady){//PRE TARGET SHOOT BEFORE THE TARGETO
			// The thumb can drag showPoint while the grenadier moves at 7 units per second, so
			// arrival can take longer than the distance alone suggests.
			if(this.transform.position==showPoint.transform.position){//ONCE WE GET THERE
				// readier's second argument picks the flag: 0 sets ready, any other value sets
				// hider.
				StartCoroutine(readier(pauseBeforeFire,0));//TIME TO BE READY
				preReady=false;//TURN OFF THE FUCKING LATCH
			}else{//OTHERWISE IF YOURE NOT DONE YET
				this.transform.position=Vector3.MoveTowards(this.transform.position,showPoint.transform.position,Time.deltaTime*7);
			}
		}
		if(ready){//READY ITS TIME THE GRENADE GOES OUT
			// Only freeFall is set, so the grenade drops from wherever it currently sits.
			grenade.GetComponent<grenadeScript>().freeFall=true;//FIRE IT OFF
			// The hide starts 1 s after the throw.
			StartCoroutine(readier(1,1));//GET THE HIDE READY
			ready=false;//TURN THE FIRE OFF
		}
		if(hider){//WHEN ITS TIME TO ROLL OUT AND HIDE
			this.transform.position=Vector3.MoveTowards(this.transform.position,hidePoint.transform.position,Time.deltaTime*10);
			if(this.transform.position==hidePoint.transform.position){//ONCE WE ARE AT THE HIDE POINT
				hider=false;//TS OFF
				manager.GetComponent<stickManagerScript>().areWeFree=true;//TELL THE MANAGER WE ARE DONE
			}
		}
	}//END OF UPDATE
	IEnumerator readier(float sec,int i){//A BOI NAMED READIER
		yield return new WaitForSeconds(sec);//YIELD
		if(i==0){//IF ITS TIME TO GET READY
			ready=true;//GET READY!
		}else{//ELSE GET IT OUTA HERE
			hider=true;//GET OUTAHERE
		}
	}//ENDTIT
}//END SCRIPT

using UnityEngine;

public class colliderScipts : MonoBehaviour {
	Color cam;
	GameObject manager;
	public GameObject chainLeft;
	public GameObject chainRight;
	float colorOffset = .05f;
	// Use this for initialization
	void Start () {
		cam=Camera.main.backgroundColor;
		manager=GameObject.Find("Manager");
	}
	
	// Update is called once per frame
	void Update () {
	
		//RETURN TO NORMAL FOR CAMERA BG COLOR
		cam=Camera.main.backgroundColor;//GET THE MAIN CAMERA BACKGROUND COLOR
		// Any channel below 1 brightens all three by colorOffset each frame. From red that takes
		// about 20 frames at 0.05, then the else branch pins them at exactly 1. Several instances
		// running this in one frame each add their own step.
		if(cam.r<1 || cam.g<1 || cam.b<1){//IF ANY CHANNEL IS LESS THAN 1
			cam.r+=colorOffset;//GOLARISE
			cam.g+=colorOffset;
			cam.b+=colorOffset;
			Camera.main.backgroundColor=cam;//BLAST IT OUT EVERYWHERE
		}else{//OTHERWISE
			cam.r=1;//KEEP THEM AT 1
			cam.g=1;
			cam.b=1;
			Camera.main.backgroundColor=cam;//WOOT
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		Debug.Log(other.name);
		// Hits are matched by object name strings, so renaming the thumb, stars or chainsaw
		// colliders in the scene stops these branches from firing.
		if(other.name=="thumb"){//IF THE COLLIDER IS THE THUMB
			if(this.gameObject.name=="ninjaStarLeft" || this.gameObject.name=="ninjaStarRight"){//AND THIS IS A NINJA STAR
				int scorer=manager.GetComponent<scoreScript>().score;//GET THE SCORE
				// A star hit costs a flat 1000. No lower bound is applied here, so the score can
				// go negative.
				manager.GetComponent<scoreScript>().score=scorer-1000;//SET THE SCORE
				Camera.main.backgroundColor=Color.red;//SET UP THE RED CAMERA BG
				Handheld.Vibrate();//SHAKE BITCH
			}
		}else if(other.name=="ninjaStarLeft"){//OR IF THE OTHER IS LEFT STAR
			if(this.gameObject.name=="chainsawLeftCol"){//AND THIS IS THE LEFT CHAINSAW COLLI
				chainLeft.SetActive(false);//TURN OFF THE CHAINSAW
				manager.GetComponent<stickManagerScript>().areWeFree=true;//TELL MANAGER THATS DONE
			}
		}else if(other.name=="ninjaStarRight"){//IF RIGHT IS THE STAR
			if(this.gameObject.name=="chainsawRightCol"){//AND THIS IS THE RIGHT CHAINSAW
				chainRight.SetActive(false);//TURN OFF THE CHAINSAW
				manager.GetComponent<stickManagerScript>().areWeFree=true;//TELL MANAGER THATS DONE
			}
		}
	}//END OF COLLIDER
}//END 

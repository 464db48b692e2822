using UnityEngine;

public class grenadeScript : MonoBehaviour {
	public GameObject pocket;//THE POCKET
	public GameObject explosives1;//THE BABOOM
	public GameObject expoSound;//THE EXPo SOUUND
	public bool freeFall;//IF THE BABOOM IS IN THE AIR
	public int scoreHit;//HOW MUCH THIS ONE COSTS IN SCORE
	GameObject manager;//THE MANAGER
    Vector3 down;//FUCKIN DOWNNNN
	Color cam;//SCREEN
	float sec;//THE AIR TIMER
	float colorOffset=.05f;
	void Start () {
		cam=Camera.main.backgroundColor;//GET THE CAMERA BG COLOR
		manager=GameObject.Find("Manager");//ASSIGN THE MANAGER
	}
	
	// Update is called once per frame
	void Update () {
		if(freeFall){//IF OUR BABU IS IN THE AIREYEYEYEYE
			// sec grows by a third of elapsed time and is also the drop per frame, so the fall
			// accelerates. After 1 s, sec is about 0.33 and the grenade drops about 0.33 units
			// each frame.
			sec+=Time.deltaTime/3.0f;//THE AIRTIME
			down=new Vector3(0,-sec,0);//FUCKIN DOWN
			transform.Translate(down,Space.World);//AND DOWN
			// Below y -10 the grenade is parked at the pocket with the timer reset, ready for the
			// next freeFall.
			if(this.transform.position.y<-10){//IF ITS BELOW Y-10
				freeFall=false;//NO MORE FALL
				sec=0.0f;//RESET THE AIR TIME
				this.transform.position=pocket.transform.position;//AND RESET THE POSS  
			}
		}
		//RETURN TO NORMAL FOR CAMERA BG COLOR
		cam=Camera.main.backgroundColor;//GET THE MAIN CAMERA BACKGROUND COLOR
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
	}//END OF UPDATE
	void OnTriggerEnter2D(Collider2D other){
		if(other.name=="thumb"){//IF THUM B
			int scorer=manager.GetComponent<scoreScript>().score;//GET THE SCORE
			manager.GetComponent<scoreScript>().score=scorer-scoreHit;//REMOVE THE HIT FROM THE SCORE
			Camera.main.backgroundColor=Color.red;//SET THE CAMERA RED
			Handheld.Vibrate();//SHAKE MUAH VIBE
			// Switching the sound off then on restarts it even if it is still active from an
			// earlier hit.
			expoSound.SetActive(false);//OFF FIRST
			expoSound.SetActive(true);//BOOM
        	// The explosion takes the prefab's own rotation, not the grenade's.
        	GameObject explosion=Instantiate(explosives1,this.transform.position,explosives1.transform.rotation)as GameObject;//CREATE THE BOMB
        	explosion.SetActive(true);//BLAST THIS SHITTTTTTT
		}
	}//END COLLI
}//END SCRIPT

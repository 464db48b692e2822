using UnityEngine;

public class laserScript : MonoBehaviour {
	LineRenderer lr;
	public GameObject laserR;  //THE RIGHT POINTER
	public GameObject laserL;  //THE LEFT POINTER
	public GameObject manager;  //THE MANA
	public float laserOffset;//THE FUCKIN POINT OFFSET
	Vector3 lzr;//LEFTZE LASAR
	Vector3 Rzr;//RIGHTZE LAZER
	void Start () {
		lr= this.gameObject.GetComponent<LineRenderer>();//SET UP LAYNO
	}
	
	// Update is called once per frame
	void Update () {
		// Both line ends follow the pointers every frame, raised by laserOffset and set at z 1.
		lzr=laserL.transform.position;//POS OFTHE POINTO
		lzr.y+=laserOffset;//STRAIGKT
		lzr.z=1;//TUP
		lr.SetPosition(0,lzr);//SET THE FIRST POUNT
		Rzr=laserR.transform.position;//RIGHTYS POINLTO
		Rzr.y+=laserOffset;//STRAIGHT
		Rzr.z=1;//KEEP IT FLAT
		lr.SetPosition(1,Rzr);//SECOOND PONITO
	}//END UPDITE
	void OnTriggerEnter2D(Collider2D other){
		// Touching "laser crawlback" ends the laser's turn: the manager is freed and this object
		// is deactivated.
		if(other.name=="laser crawlback"){//IF ITS TIME TO GO HOME BANANA BOI
			manager.GetComponent<stickManagerScript>().areWeFree=true;//LET THEM KNOW THATS IT
			this.gameObject.SetActive(false);//TURN OFF THIS POINTIO
		}else if(other.name=="thumb"){
			int scorer=manager.GetComponent<scoreScript>().score;//GET THE SCORO
			// A laser hit costs a flat 1000, the same as a ninja star.
			manager.GetComponent<scoreScript>().score=scorer-1000;//SET THE SCCOROOOO
			Camera.main.backgroundColor=Color.red;//CHANGE TO RED
			Handheld.Vibrate();//SHAKE THAT ASS
		}
	}//END COLLI
}//END SCRIPT

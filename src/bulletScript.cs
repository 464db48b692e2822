using UnityEngine;

public class bulletScript : MonoBehaviour {

	public float colorOffset,opacityOffset,bulletSpeed;
	
	public GameObject buttHole,bangSound,Manager,miniGunTarget;

	public int damage;

	Color cam, hole;

	Vector3 handPosition;

	bool efficiency=true,hitonce=true,redAndWhite;

	// Use this for initialization
	void Start () {
		// Behaviour is chosen by clone name; anything else, such as the scene template, never
		// moves.
		if(gameObject.name=="bullet(Clone)"||gameObject.name=="shotgun bullet(Clone)"){
			bangSound.SetActive(true);
			buttHole.SetActive(false);
			handPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			handPosition.z=0;
		}else if(gameObject.name=="minigunBullet(Clone)"){
			bangSound.SetActive(true);
			buttHole.SetActive(false);
			handPosition=miniGunTarget.transform.position;
		}
		else{
			buttHole.SetActive(false);
			efficiency=false;
		}
		Manager=GameObject.Find("Manager");
	}
	
	// Update is called once per frame
	void Update () {
		if(efficiency){
			transform.position = Vector3.MoveTowards(transform.position,handPosition,Time.deltaTime*bulletSpeed);
			// Exact comparison works because MoveTowards returns the target itself once within one
			// step.
			if(handPosition ==transform.position){
				buttHole.SetActive(true);
				efficiency=false;
				redAndWhite=true;
				hitonce=false;
			}
		}
		if(redAndWhite){//Make the screen flash red and go white
			cam = Camera.main.backgroundColor;
			// Green and blue rise by colorOffset each frame until past 1, then snap to white.
			if(cam.g<=1f){//If the screen is closer to white, make it go more pure white
				cam.g+=colorOffset;
				cam.b+=colorOffset;
				Camera.main.backgroundColor = cam;
			}else{//if it is pure white, turn the red au naturel
				Camera.main.backgroundColor = Color.white;
				redAndWhite=false;
			}
		}
		if(!hitonce){//make the buttboles fade and disappear
			hole = buttHole.renderer.material.color;
			hole.a-=opacityOffset;
			buttHole.renderer.material.color = hole;
			if(hole.a<=0){//When the hole reaches opacity 0, destroy it
				hole.a=0;
				buttHole.renderer.material.color = hole;
				Destroy(gameObject);}
		}
	}

	void OnTriggerEnter2D(Collider2D other) {//IF the bullet hit the thumb, subtract points
		// Cleared on landing or first hit, so one bullet costs damage at most once.
		if(hitonce&&other.name=="thumb"){
			Handheld.Vibrate();
			int scorer = Manager.GetComponent<scoreScript>().score;
			Manager.GetComponent<scoreScript>().score=scorer-damage;
			Camera.main.backgroundColor=Color.red;
			redAndWhite=true;
			hitonce=false;
		}
	}
}

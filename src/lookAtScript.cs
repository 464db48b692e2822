using UnityEngine;

public class lookAtScript : MonoBehaviour {
	public GameObject center;//THE NINJAO
	public float rad;//THE RADIUS OF THE FUCKING OMWEDGE
	LineRenderer lun;//THE LINES
	Vector3 mouseWorld;//THE POINT OF THE MOUSE
	void Start () {
		lun=gameObject.GetComponent<LineRenderer>();//SET THIS THE LINEY
		// The line start is set once, so it does not follow center if center moves later.
		lun.SetPosition(0,center.transform.position);//SET THE FIRST POINTO
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButton(0))//IF ITS THE FUCKING CLICK BOIOI
        {
            mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);//THE MOUSEOO IS THE THUMBOOO
            mouseWorld.z = 0;//KEEP IT FLAT
			// The object is put on a circle of radius rad around center, in the direction of the
			// touch.
			Vector3 fromCenter=mouseWorld-center.transform.position;//GET THE DIRECTION FROM THE CENTER
			Ray ray=new Ray(center.transform.position,fromCenter);//THE RAYYYYYT YOU SONN OF BITCH
			transform.position=ray.GetPoint(rad);//PUT IT ON THE RADIUS
			lun.SetPosition(1,ray.GetPoint(rad));//SET THE SECOND POINTO
			// The angle is taken from this object's own screen position to the pointer, so it
			// faces the touch rather than lying along the radius.
			Vector3 poss=Camera.main.WorldToScreenPoint(transform.position);//OUR POSITION ON SCREEN
			Vector3 dir = Input.mousePosition - poss;//GET THE LASTEST FUCKING MOUSe POSITIONEEE
			float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;//RAD TO DEG
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);//FACE THE MOUSE
        }//END M BUTT CLICK
	}//END UPD
}//END SCRIPT

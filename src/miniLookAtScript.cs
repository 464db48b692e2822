using UnityEngine;

/// <summary>
/// Same placement as lookAtScript, but it aims at target every frame without waiting for a touch.
/// </summary>
public class miniLookAtScript : MonoBehaviour {
	public GameObject center;//THE NINJAO
	public GameObject target;//THE LAZERO
	public float rad;//THE RADIUS OF THE FUCKING OMWEDGE
	LineRenderer lun;//THE LINES
	Vector3 mouseWorld;//THE POINT OF THE TARGET
	void Start () {
		lun=gameObject.GetComponent<LineRenderer>();//SET THIS THE LINEY
		lun.SetPosition(0,center.transform.position);//SET THE FIRST POINTO
	}
	
	// Update is called once per frame
	void Update () {
			mouseWorld=target.transform.position;//TARGET IS OUR MOUSE BOI
            mouseWorld.z = 0;//KEEP IT FLAT
			Vector3 fromCenter=mouseWorld-center.transform.position;//GET THE DIRECTION FROM THE CENTER
			Ray ray=new Ray(center.transform.position,fromCenter);//THE RAYYYYYT YOU SONN OF BITCH
			transform.position=ray.GetPoint(rad);//PUT IT ON THE RADIUS
			lun.SetPosition(1,ray.GetPoint(rad));//SET THE SECOND POINTO
			Vector3 poss=Camera.main.WorldToScreenPoint(transform.position);//OUR POSITION ON SCREEN
			// Both points are taken in screen space so the rotation matches what is drawn.
			Vector3 posN=Camera.main.WorldToScreenPoint(target.transform.position);//THE TARGET ON SCREEN
			Vector3 dir = posN - poss;//THE DIRECTION TO THE TARGET
			float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;//RAD TO DEG
			transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);//FACE THE TARGET
	}//END UPD
}//END SCRIPT

using UnityEngine;

/// <summary>
/// Turns the thumb steadily; resetThis puts its colour and turn back as they started.
/// </summary>
public class spinnerScript : MonoBehaviour {
	public float speed=90f;//DEGREES A SECOND
	public bool resetThis;//PUT IT ALL BACK
	Color startColor;//THE COLOR IT STARTED WITH
	float angle;//HOW FAR ITS TURNED
	void Start () {
		startColor=gameObject.renderer.material.color;//REMEMBER THE COLOR
	}
	void Update () {
		if(resetThis){//BACK TO THE START
			gameObject.renderer.material.color=startColor;//THE OLD COLOR
			angle=0;//NO TURN
			resetThis=false;//DONE RESETTING
		}else{//OTHERWISE SPIN
			angle+=speed*Time.deltaTime;//TURN A BIT
		}
		transform.rotation=Quaternion.AngleAxis(angle,Vector3.forward);//SET THE TURN
	}//END UPDATE
}//END SCRIPT

using UnityEngine;

/// <summary>
/// While charge, swings the minigun's target once round the full circle of radius about this
/// center, from upperLimit degrees down, then clears charge.
/// </summary>
public class theFull360 : MonoBehaviour {
	public GameObject target;//WHAT THE MINIGUN SHOOTS AT
	public int upperLimit;//WHERE THE SWEEP STARTS IN DEGREES
	public float degrees;//WHERE THE SWEEP IS NOW
	public float radius;//HOW FAR OUT THE TARGET GOES
	public float speed;//DEGREES A SECOND
	public bool charge;//IF WE ARE SWEEPING
	void Update () {
		if(charge){//SWEEP IT
			float rad=degrees*Mathf.Deg2Rad;//TO RADIANS
			target.transform.position=transform.position+new Vector3(Mathf.Cos(rad),Mathf.Sin(rad),0)*radius;//ON THE CIRCLE
			degrees-=speed*Time.deltaTime;//ROUND WE GO
			if(degrees<=upperLimit-360){//ALL THE WAY ROUND
				degrees=upperLimit-360;//STOP RIGHT THERE
				charge=false;//DONE
			}
		}
	}//END UPDATE
}//END SCRIPT

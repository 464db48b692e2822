using UnityEngine;

/// <summary>
/// Once the thumb first touches, sends one hazard at a time, picked at random, and the next only
/// after the one out sets areWeFree again. None go out while itsTimeToEnd.
/// </summary>
public class stickManagerScript : MonoBehaviour {
	public GameObject[] hazards;//EVERY HAZARD WE CAN SEND
	public bool areWeFree=true;//IF NO HAZARD IS OUT
	public bool itsTimeToEnd;//IF WE STOP SENDING
	bool touched;//IF THE THUMB HAS TOUCHED YET
	Vector3[] startPoints;//WHERE EACH HAZARD STARTED
	void Start () {
		startPoints=new Vector3[hazards.Length];//ONE EACH
		for(int i=0;i<hazards.Length;i++){//FOR EACH HAZARD
			startPoints[i]=hazards[i].transform.position;//REMEMBER WHERE IT STARTED
		}
	}//END START
	void Update () {
		if(Input.GetMouseButton(0)||Input.touchCount>0){//THUMB DOWN
			touched=true;//LETS GO
		}
		if(touched&&areWeFree&&!itsTimeToEnd){//TIME FOR THE NEXT ONE
			int next=Random.Range(0,hazards.Length);//PICK ONE
			areWeFree=false;//ITS OUT NOW
			// The laser and the chainsaws switch themselves off when done: they come back from
			// where they started. The others are already back at their start.
			hazards[next].transform.position=startPoints[next];//BACK TO THE START
			hazards[next].SetActive(true);//WAKE UP
			if(hazards[next].GetComponent<firstStickyScript>()){//A GUN STICKY
				hazards[next].GetComponent<firstStickyScript>().preReady=true;//SHOW YOURSELF
			}else if(hazards[next].GetComponent<grenadierScript>()){//THE GRENADIER
				hazards[next].GetComponent<grenadierScript>().preReady=true;//SHOW YOURSELF
			}else if(hazards[next].GetComponent<minigunScript>()){//THE MINIGUN
				hazards[next].GetComponent<minigunScript>().preReady=true;//SHOW YOURSELF
			}
		}
	}//END UPDATE
}//END SCRIPT

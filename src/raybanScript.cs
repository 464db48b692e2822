/*
 * Moves the object back and forth between the left and right markers at speed units per second,
 * resting timer seconds at each end before turning.
 */
using UnityEngine;
using System.Collections;

public class raybanScript : MonoBehaviour {

	public GameObject left;
	public GameObject right;
	public float speed = 3f;
	public float timer = 2f;
	private bool mover = true;
	private bool sync = true;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
		if (mover == true) {

			// sync keeps to one waiter while parked; waiter sets it back and flips mover to pick
			// the other target.
			if (transform.position == right.transform.position && sync == true) {
				StartCoroutine (waiter());
				sync = false;
			} else {
				transform.position = Vector3.MoveTowards (transform.position, right.transform.position, Time.deltaTime * speed);
			}
		} else {
			if (transform.position == left.transform.position && sync == true) {
				StartCoroutine (waiter());
				sync = false;
			} else {
				transform.position = Vector3.MoveTowards (transform.position, left.transform.position, Time.deltaTime * speed);
			}
		}
	}

	IEnumerator waiter(){
		yield return new WaitForSeconds (timer);
		sync = true;
		mover = !mover;
	}

}

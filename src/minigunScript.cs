/*
 * Moves the object to a show point, waits pauseBeforeFire seconds, fires a burst of maxBullets
 * bullets from its own position, then moves to a hide point and sets areWeFree on the manager's
 * stickManagerScript. Update runs these phases in turn, gated by preReady, ready and hider, and
 * coroutines set the next flag after their delay.
 */
using UnityEngine;
using System.Collections;

public class minigunScript : MonoBehaviour {

	public GameObject center;
	public GameObject centerOC;
	public GameObject bullet;
	public GameObject hidePoint;
	public GameObject hand;
	public GameObject showPoint;
	public GameObject manager;
	public GameObject thumb;
	public GameObject minigunSound;
	public bool ready;

	public bool hider = false;
	public bool preReady = true;
	public float firePause;
	public float pauseBeforeFire;
	public int maxBullets;
	float radius;

	// Use this for initialization
	void Start () {
		hand.SetActive(false);
	}

	// Update is called once per frame
	void Update () {

		if (preReady) {
			// Exact equality is reached because MoveTowards returns the target itself once it is
			// within one step.
			if (transform.position == showPoint.transform.position) {
				hand.SetActive (true);
				StartCoroutine (readier (pauseBeforeFire));
				preReady = false;
			} else {
				transform.position = Vector3.MoveTowards (transform.position, showPoint.transform.position, Time.deltaTime * 10);

			}
		}

		if(ready){
			int upperLim = center.GetComponent<theFull360> ().upperLimit;
			center.GetComponent<theFull360> ().degrees = upperLim;
			center.GetComponent<theFull360> ().radius = Vector3.Distance(centerOC.transform.position, thumb.transform.position);
			center.GetComponent<theFull360> ().charge = true;

			for (int i = 0; i < maxBullets; i++) {
				// All coroutines start in this frame, but each waits firePause*i, so at firePause
				// 0.1 the shots spawn at 0, 0.1, 0.2 seconds and so on.
				StartCoroutine (fire (firePause*i));

			}
			ready = false;

			// The retreat begins once the last shot is out, e.g. 20 bullets at firePause 0.1 give
			// 2 seconds.
			StartCoroutine (hidee (maxBullets*firePause));
		}

		if (hider) {
			hand.SetActive(false);
			transform.position = Vector3.MoveTowards (transform.position, hidePoint.transform.position, Time.deltaTime * 10);

			// Clearing hider on arrival means the manager is notified only once per retreat.
			if (transform.position == hidePoint.transform.position) {
				hider = false;
				manager.GetComponent<stickManagerScript> ().areWeFree = true;
			}
		}

	}

	IEnumerator fire(float sec){
		yield return new WaitForSeconds (sec);
		Instantiate (bullet, transform.position, transform.rotation);
	}

	IEnumerator hidee(float sec){
		yield return new WaitForSeconds (sec);

			hider = true;
	}

	IEnumerator readier(float sec){
		yield return new WaitForSeconds (sec);
			ready = true; 
	}





}

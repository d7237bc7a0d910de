/*
 * Lets the local owner turn the object with E only when it is not in contact, that is, 1.5 seconds
 * or more after its last collision ended.
 */
using UnityEngine;
using System.Collections;

public class Flip : Photon.MonoBehaviour {

	public bool collis;
	int contacts;

	// Update is called once per frame
	void Update () {

		if(photonView.isMine && Input.GetKeyDown(KeyCode.E)&&collis==false){
			// Each of the 360 steps turns by deltaTime degrees within one frame, so at a deltaTime
			// of 0.02 the total turn is 7.2 degrees.
			for(int i = 0; i<360;i++){
				transform.Rotate(Vector3.up * Time.deltaTime);
			}
		}
	}
	void OnCollisionEnter(){
		collis = true;
		contacts++;

	}
	IEnumerator OnCollisionExit(){
		int contact = contacts;
		yield return new WaitForSeconds(1.5f);
		// Clears the flag only if no new collision began during the wait.
		if (contact == contacts) collis = false;

	}
}

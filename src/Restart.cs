/*
 * Puts the locally owned object back at the point where new cars are placed, upright and stopped,
 * when Backspace is pressed.
 */
using UnityEngine;

public class Restart : Photon.MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		if(photonView.isMine){
			
			if(Input.GetKeyDown(KeyCode.Backspace)){
				transform.position = new Vector3(1300.0f, 80.0f, 1050.0f);
				transform.rotation = Quaternion.identity;
				rigidbody.velocity = new Vector3(0, 0, 0);
			}
		}
	}
}

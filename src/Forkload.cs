using UnityEngine;

public class Forkload : Photon.MonoBehaviour {
	public float lol;
	void FixedUpdate () {
		lol = transform.localPosition.y;
		if (photonView.isMine) {
		// Limits are checked before moving, so y can pass 150 or -20 by one step.
		if (Input.GetKey(KeyCode.R) && lol <= 150) {
			transform.Translate(Vector3.up * Time.deltaTime);
		}
		if (Input.GetKey(KeyCode.F) && lol >= -20) {
			transform.Translate(Vector3.down * Time.deltaTime);
		}}
	}
}

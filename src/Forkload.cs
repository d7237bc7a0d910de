/*
 * Moves the locally owned object up with R and down with F, keeping its local height between -20
 * and 150.
 */
using UnityEngine;

public class Forkload : Photon.MonoBehaviour {
	public float height;
	void FixedUpdate () {
		height = transform.localPosition.y;
		if (photonView.isMine) {
		if (Input.GetKey(KeyCode.R) && height <= 150) {
			transform.Translate(Vector3.up * Time.deltaTime);
		}
		if (Input.GetKey(KeyCode.F) && height >= -20) {
			transform.Translate(Vector3.down * Time.deltaTime);
		}}
	}
}

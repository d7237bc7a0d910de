/*
 * When the local owner presses Q, spawns a networked Oil object at this position.
 */
using UnityEngine;

public class placeQ : Photon.MonoBehaviour {
	public bool placed;
	void Update () {
		if (photonView.isMine && Input.GetKeyDown (KeyCode.Q)) {
			placed = true;
			PhotonNetwork.Instantiate("Oil", this.transform.position, Quaternion.identity, 3);
		}
	}
}

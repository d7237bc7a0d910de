using UnityEngine;

public class Shot : Photon.MonoBehaviour {
	public Transform kanon;

	// Update is called once per frame
	void Update () {
		if(photonView.isMine && Input.GetButtonDown("Fire1")){
			// Spawns at this object's position, aimed along kanon's rotation, for all clients.
			PhotonNetwork.Instantiate ("Bullet", transform.position, kanon.rotation, 0);
		}
	}
}

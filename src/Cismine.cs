using UnityEngine;

public class Cismine : Photon.MonoBehaviour {
	public GameObject toot;
	// Use this for initialization
	void Start () {
		// Hides toot on every copy of this object that this client does not own.
		if (!photonView.isMine) {
			toot.SetActive(false);
		}
	}
}

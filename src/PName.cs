using UnityEngine;

public class PName : Photon.MonoBehaviour {
	public GameObject toot;
	// Use this for initialization
	void Start () {
		// Hides toot only on the owner's own copy, the reverse of Cismine.
		if (photonView.isMine) {
			toot.SetActive(false);
		}
	}
}

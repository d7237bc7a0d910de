/*
 * Shows the owning player's name on the linked text mesh at start.
 */
using UnityEngine;

public class Name : Photon.MonoBehaviour { 
	public GameObject go;
	// Use this for initialization
	void Start () {
		go.GetComponent<TextMesh> ().text = transform.GetComponent<PhotonView> ().owner.name;
	}
}

/*
 * Connects to Photon, joins a random room or creates one when joining fails, then spawns the car
 * whose prefab name is stored in PlayerPrefs for this player; Photon invokes these handlers in
 * that order as each step completes.
 */
using UnityEngine;

public class RandomMatchmaker : Photon.MonoBehaviour {

    public GameObject auto;
    public PhotonView myPhotonView;

	// Use this for initialization
	void Start () {
        PhotonNetwork.ConnectUsingSettings("1.0");
	}

    void OnJoinedLobby() {
        PhotonNetwork.playerName = PlayerPrefs.GetString ("PlayerName");

        PhotonNetwork.JoinRandomRoom();
    }

    void OnPhotonRandomJoinFailed() {

        // A null name lets the server assign the new room a generated name.
        PhotonNetwork.CreateRoom(null);
    }

    void OnJoinedRoom() {
        Vector3 spawnPosition = new Vector3(transform.position.x + Random.Range(-200f, 200f), transform.position.y, transform.position.z + Random.Range(-20f, 20f));
        GameObject carToSpawn = PhotonNetwork.Instantiate(PlayerPrefs.GetString ("Car"), spawnPosition, Quaternion.identity, 0);
        myPhotonView = carToSpawn.GetComponent<PhotonView> ();
        carToSpawn.transform.position = new Vector3(1300.0f, 80.0f, 1050.0f);
    }

    void OnGUI() {
        GUILayout.Label(PhotonNetwork.connectionStateDetailed.ToString());
    }

    void OnDrawGizmosSelected(){
        Gizmos.color = new Color(1, 0, 0, 0.5f);
        // The 400-wide cube spans the ±200 spawn offset on x.
        Gizmos.DrawCube(transform.position, new Vector3(400, 2, 400));
    }
}

// Stand-in for Photon Unity Networking and its server: one client, whose rooms are kept in this process.
using System.Collections.Generic;
using UnityEngine;

namespace Photon {
	public class MonoBehaviour : UnityEngine.MonoBehaviour { public PhotonView photonView => GetComponent<PhotonView>(); }
}

public class PhotonPlayer(string name) { public string name = name; }

public class PhotonView : Component {
	public PhotonPlayer owner;
	public bool isMine => owner == PhotonNetwork.player;
}

public enum ConnectionState { Disconnected, JoinedLobby, Joined }

public static class PhotonNetwork {
	public static PhotonPlayer player;
	public static ConnectionState connectionStateDetailed;
	public static List<string> rooms = new();
	// Filled by the host.
	public static Dictionary<string, System.Action<GameObject>> prefabs = new();
	public static string playerName { set => player.name = value; }

	public static void ConnectUsingSettings(string version) {
		player = new PhotonPlayer("");
		connectionStateDetailed = ConnectionState.JoinedLobby;
		GameObject.Broadcast("OnJoinedLobby");
	}

	public static void JoinRandomRoom() {
		if (rooms.Count == 0) GameObject.Broadcast("OnPhotonRandomJoinFailed");
		else {
			connectionStateDetailed = ConnectionState.Joined;
			GameObject.Broadcast("OnJoinedRoom");
		}
	}

	public static void CreateRoom(string name) {
		rooms.Add(name ?? "Room " + rooms.Count);
		JoinRandomRoom();
	}

	// The host names the owner of another player's copy.
	public static GameObject Instantiate(string prefab, Vector3 position, Quaternion rotation, int group, PhotonPlayer owner = null) {
		var o = new GameObject(prefab);
		o.transform.position = position;
		o.transform.rotation = rotation;
		o.AddComponent<PhotonView>().owner = owner ?? player;
		// A name missing from prefabs leaves a bare object here, whereas PUN logs an error and
		// returns null.
		prefabs.GetValueOrDefault(prefab)?.Invoke(o);
		return o;
	}
}

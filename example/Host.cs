// The start: plays the engine's part, a frame a line of input, and prints each object at the end.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds every vehicle in code from a prefab name and stands in for the engine's loop, so that
/// Main and the tests can drive a game one frame at a time.
/// </summary>
public static class Host {
	static RandomMatchmaker matchmaker;

	/// <summary>
	/// The arguments are the player's name, the prefab that player drives, and then one name for
	/// each other player whose copy is already in the room.
	/// </summary>
	public static void Main(string[] args) {
		Setup(args[0], args[1], args[2..]);
		// Each input line is one frame, and the loop ends when standard input does.
		for (string line; (line = Console.ReadLine()) != null;) Frame(line);
		foreach (var o in GameObject.all) Console.WriteLine(Describe(o));
	}

	/// <summary>
	/// An object without a PhotonView prints an empty owner. Each WheelCollider appends
	/// torque/steer in the order it was added, so a vehicle prints FL FR RL RR.
	/// </summary>
	public static string Describe(GameObject o) =>
		$"{o.GetComponent<PhotonView>()?.owner.name} {o.name} active={o.activeSelf} at {o.transform.position} turned {o.transform.rotation.eulerAngles} {o.GetComponent<TextMesh>()?.text}"
		+ string.Concat(o.components.OfType<WheelCollider>().Select(w => $" {w.motorTorque}/{w.steerAngle}"));

	public static void Setup(string player, string prefab, params string[] others) {
		PlayerPrefs.SetString("PlayerName", player);
		PlayerPrefs.SetString("Car", prefab);
		// Both builders run inside PhotonNetwork.Instantiate after the view and its owner are set,
		// so Vehicle and Part can read that owner.
		PhotonNetwork.prefabs["Car"] = car => Vehicle(car, car.AddComponent<Cmove>());
		PhotonNetwork.prefabs["Truck"] = truck => Part(Vehicle(truck, truck.AddComponent<Tmove>()), "Fork").AddComponent<Forkload>();
		matchmaker = new GameObject("Matchmaker").AddComponent<RandomMatchmaker>();
		// This frame runs the matchmaker's Awake and Start before any other player's copy exists.
		GameObject.Frame();
		// Copies are spaced 10 apart along x: the first other player's copy sits at 1290, the
		// second at 1280.
		for (int i = 0; i < others.Length; i++)
			PhotonNetwork.Instantiate(prefab, new Vector3(1290 - 10 * i, 80, 1050), Quaternion.identity, 0, new PhotonPlayer(others[i]));
	}

	public static void Frame(string line) {
		// Any key or axis not named on this line counts as released in this frame.
		Input.held.Clear();
		Input.axes.Clear();
		foreach (var word in line.Split()) {
			var axis = word.Split('=');
			// "Horizontal=-1" sets that axis to -1, and "OnCollisionEnter" is sent as a message to
			// the object of the matchmaker's myPhotonView. Any other word, such as "Fire1", counts
			// as a held button.
			if (axis.Length == 2) Input.axes[axis[0]] = float.Parse(axis[1]);
			else if (word.StartsWith("OnCollision")) matchmaker.myPhotonView.gameObject.SendMessage(word);
			else Input.held.Add(word);
		}
		GameObject.Frame();
	}

	static GameObject Vehicle(GameObject vehicle, MonoBehaviour drive) {
		vehicle.tag = "Car";
		vehicle.AddComponent<Rigidbody>();
		// The drive script needs a public field for each of these four names. If one is missing,
		// GetField returns null and SetValue throws.
		foreach (var wheel in new[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
			drive.GetType().GetField(wheel).SetValue(drive, vehicle.AddComponent<WheelCollider>());
		vehicle.AddComponent<Restart>();
		vehicle.AddComponent<Flip>();
		vehicle.AddComponent<Shot>().kanon = vehicle.transform;
		vehicle.AddComponent<placeQ>();
		vehicle.AddComponent<Onstart>();
		// Each part is a separate object placed at the vehicle's position with the same owner,
		// because this Transform has no parent.
		var label = Part(vehicle, "Label");
		label.AddComponent<TextMesh>();
		label.AddComponent<Name>().go = label;
		label.AddComponent<NameTagRotate>().NameTag = label;
		label.AddComponent<PName>().toot = label;
		var camera = Part(vehicle, "Camera");
		camera.AddComponent<Cismine>().toot = camera;
		return vehicle;
	}

	static GameObject Part(GameObject vehicle, string name) =>
		PhotonNetwork.Instantiate(name, vehicle.transform.position, Quaternion.identity, 0, vehicle.GetComponent<PhotonView>().owner);
}

/*
 * Each test clears the objects and held keys, sets up Ann with Bob's copy through Host.Setup,
 * feeds frames and checks Describe strings. Static state kept in PhotonNetwork, PlayerPrefs and
 * Time is not reset here.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Ann plays; Bob's copy is in the room.
public class Jobs {
	public Jobs() {
		GameObject.all.Clear();
		Input.held.Clear();
	}

	static GameObject Find(string name, string owner = "Ann") => GameObject.all.Single(o => o.name == name && o.GetComponent<PhotonView>()?.owner.name == owner);
	static void Sees(string expected, string name, string owner = "Ann") => Assert.Contains(expected, Host.Describe(Find(name, owner)));
	static void Play(string prefab, params string[] lines) {
		Host.Setup("Ann", prefab, "Bob");
		foreach (var line in lines) Host.Frame(line);
	}

	[Fact]
	public void JoinsOrMakesARoomAndSpawns() {
		var output = new StringWriter();
		Console.SetOut(output);
		Play("Car", "");
		Sees("(1300, 80, 1050)", "Car");
		// Two frames ran, the Setup frame and the empty line, and each wrote one label line.
		Assert.Equal("Joined\nJoined\n", output.ToString());
		Play("Truck");
		// rooms is static, so the second Play joins the room the first one made instead of
		// creating another.
		Assert.Single(PhotonNetwork.rooms);
	}

	[Fact]
	public void CarDrivesOnlyItsOwnersCopy() {
		Play("Car", "Vertical=1 Horizontal=-1");
		// Front wheels steer -8 and rear wheels get torque 25, while Bob's copy keeps zeros.
		Sees("0/-8 0/-8 25/0 25/0", "Car");
		Sees("0/0 0/0 0/0 0/0", "Car", "Bob");
		Assert.Equal(-0.9f, Find("Car").transform.rigidbody.centerOfMass.y);
	}

	[Fact]
	public void TruckDrivesEveryCopy() {
		Play("Truck", "Vertical=1 Horizontal=-1");
		// The truck's copy owned by Bob moves too, with a steer of -10.
		Sees("0/-10 0/-10 25/0 25/0", "Truck", "Bob");
	}

	[Fact]
	public void ForkMovesOnlyOnItsOwnersCopy() {
		Play("Truck", "R", "R", "R", "F");
		Assert.Equal(0.2f, Find("Fork").transform.position.y, 3);
		Sees("(1290, 80, 1050)", "Fork", "Bob");
	}

	[Fact]
	public void ContactBlocksSpinUntilLateAfter() {
		// The first E turns the car 36 degrees, and the E during contact and the one just after it
		// add nothing.
		Play("Car", "E", "OnCollisionEnter", "E", "OnCollisionExit", "E");
		Sees("(0, 36, 0)", "Car");
		// Fifteen empty frames pass 1.5 seconds at a deltaTime of 0.1, after which E turns the car
		// again to 72.
		for (int i = 0; i < 15; i++) Host.Frame("");
		Host.Frame("E");
		Sees("(0, 72, 0)", "Car");
	}

	[Fact]
	public void BackspaceResetsOnlyItsOwnersCopy() {
		Play("Car", "E");
		var car = Find("Car").transform;
		car.position = car.rigidbody.velocity = Vector3.up;
		Host.Frame("Backspace");
		Sees("(1300, 80, 1050) turned (0, 0, 0)", "Car");
		Assert.Equal(new Vector3(), car.rigidbody.velocity);
		Sees("(1290, 80, 1050) turned (0, 0, 0)", "Car", "Bob");
	}

	[Fact]
	public void FireAndQSpawnBulletAndOil() {
		Play("Car", "E", "Fire1 Q");
		Sees("(1300, 80, 1050) turned (0, 36, 0)", "Bullet");
		Sees("(1300, 80, 1050)", "Oil");
	}

	[Fact]
	public void NameTagShowsOwnerFacesMyCarHidesOnMine() {
		Play("Car", "");
		// Bob's label looks at Ann's car: d is (10, 0, 0), so Atan2(10, 0) gives a yaw of 90.
		Sees("active=True at (1290, 80, 1050) turned (0, 90, 0) Bob", "Label", "Bob");
		Sees("Ann Label active=False", "Label");
	}

	[Fact]
	public void OthersCopiesHideCameraAndGetEnabletko() {
		var error = new StringWriter();
		Console.SetError(error);
		Play("Car", "");
		Sees("active=False", "Camera", "Bob");
		Sees("active=True", "Camera");
		// Enabletko has no receiver on any copy, so exactly one error line is written.
		Assert.Equal("SendMessage Enabletko has no receiver!\n", error.ToString());
	}
}

/*
 * Turns the name tag each frame to face this player's own car, searching cars tagged "Car" until
 * one owned locally appears.
 */
using UnityEngine;

public class NameTagRotate : Photon.MonoBehaviour {
	public GameObject NameTag;
	public GameObject MyCar;
	
	private void WhatIsMyCar()
	{
		foreach(GameObject cars in GameObject.FindGameObjectsWithTag("Car"))
		{
			// Keeps the car that this player owns.
			if (cars.GetComponent<PhotonView>().isMine)
			{
				MyCar=cars;
			}
		}
	}
	
	void Update () {
		if (MyCar==null)
		{
			WhatIsMyCar();
		}
		// The search may still find nothing, so the frame is skipped.
		if (MyCar==null)
		{
			return;
		}
		NameTag.transform.LookAt(MyCar.transform);
	}
}

using UnityEngine;

public class NameTagRotate : Photon.MonoBehaviour {
	public GameObject NameTag;
	public GameObject MyCar;
	
	private void WhatIsMyCar()
	{
		GameObject[] tempCarArray=GameObject.FindGameObjectsWithTag("Car");
		foreach(GameObject cars in tempCarArray)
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
		if (MyCar==null)
		{
			return;
		}
		NameTag.transform.LookAt(MyCar.transform);
	}
}

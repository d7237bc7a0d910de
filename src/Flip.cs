using UnityEngine;
using System.Collections;

public class Flip : MonoBehaviour {

	public bool collis;

	// Update is called once per frame
	void Update () {
	
		CharacterController controller = GetComponent<CharacterController>();

		if(Input.GetKeyDown(KeyCode.E)&&collis==false){
			// Turns 360 × deltaTime degrees within one frame, e.g. 6 degrees at 60 fps.
			for(int i = 0; i<360;i++){
				transform.Rotate(Vector3.up * Time.deltaTime);
			}
		}
	}
	void OnCollisionEnter(){
		collis = true;

	}
	/// <summary>
	/// Rotation stays blocked for 1.5 seconds after contact ends.
	/// </summary>
	IEnumerator OnCollisionExit(){
		yield return new WaitForSeconds(1.5f);
		collis = false;

	}
}

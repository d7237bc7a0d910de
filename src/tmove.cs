/*
 * Drives a wheeled rigidbody: vertical input sets torque on the rear wheels and horizontal input
 * steers the front wheels, on each instance, owned or not.
 */
using UnityEngine;

public class Tmove : Photon.MonoBehaviour {
	
	public float maxTorque = 25f;
	
	public WheelCollider WheelFL;
	public WheelCollider WheelFR;
	public WheelCollider WheelRL;
	public WheelCollider WheelRR;
	
	void Start () {
		rigidbody.centerOfMass = new Vector3(0,-0.9f,0);
	}
	
	void FixedUpdate () {
		
		WheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");	
		WheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
		// Full horizontal input gives 10 degrees of steering.
		WheelFR.steerAngle = 10 * Input.GetAxis("Horizontal");
		WheelFL.steerAngle = 10 * Input.GetAxis("Horizontal");
	}
	[RPC] void Test(){
		
	}
}

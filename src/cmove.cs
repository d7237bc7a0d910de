/*
 * Drives a wheeled rigidbody from the local player's input: the vertical axis sets torque on the
 * rear wheels and the horizontal axis steers the front wheels.
 */
using UnityEngine;

public class Cmove : Photon.MonoBehaviour {
	
	public float maxTorque = 25f;

	public WheelCollider WheelFL;
	public WheelCollider WheelFR;
	public WheelCollider WheelRL;
	public WheelCollider WheelRR;
	
	public Transform WheelFLTrans;
	public Transform WheelFRTrans;
	public Transform WheelRLTrans;
	public Transform WheelRRTrans;
	
	public RaycastHit hit;
	public Vector3 WheelPos;
	
	public bool Withoutmine;	
	

	public float Horizon = Input.GetAxis("Horizontal");
	
	void Start () {
		// Places the centre of mass 0.9 units below the body's origin.
		rigidbody.centerOfMass = new Vector3(0,-0.9f,0);
	}
	
	void FixedUpdate () {
		
		if (photonView.isMine) {
		WheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");	
		WheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
		// Axis values run from -1 to 1, giving at most 8 degrees of steering either way.
		WheelFR.steerAngle = 8 * Input.GetAxis("Horizontal");
		WheelFL.steerAngle = 8 * Input.GetAxis("Horizontal");
		}
	}
}

using UnityEngine;

public class Onstart : Photon.MonoBehaviour {  // 포톤의 monobehaviou 대신 photon.monobehaviour
	void Awake () 
	{
	    // Every Enabletko method on this object runs; without one, Unity logs an error.
	    if (!photonView.isMine)  // 내 포톤의 것이 아니라면
	        gameObject.SendMessage("Enabletko");
	    
	}
}

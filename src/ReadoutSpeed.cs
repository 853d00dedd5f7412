using UnityEngine;
using System;

[System.Serializable]
public class ReadoutSpeed : MonoBehaviour {
	public GUIText physicsSpeedReadout;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// A missing key shows as "0", because GetInt defaults to 0.
		physicsSpeedReadout.text = PlayerPrefs.GetInt("PhysicsSpeed").ToString();
	}
}

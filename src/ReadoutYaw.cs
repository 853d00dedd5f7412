using UnityEngine;
using System;

[System.Serializable]
public class ReadoutYaw : MonoBehaviour {
	public GUIText yawReadout;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// A missing key shows as "0", because GetInt defaults to 0.
		yawReadout.text = PlayerPrefs.GetInt("Yaw").ToString();
	}
}

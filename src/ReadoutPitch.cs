using UnityEngine;
using System;

[System.Serializable]
public class ReadoutPitch : MonoBehaviour {
	public GUIText pitchReadout;
	
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// A missing key shows as "0", because GetInt defaults to 0.
		pitchReadout.text = PlayerPrefs.GetInt("Pitch").ToString();
	}
}

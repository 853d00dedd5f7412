using UnityEngine;
using System;

[System.Serializable]
public class OutlineMode : MonoBehaviour {
	public int modeNumber;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// A missing key reads as 0 and highlights mode 1.
		modeNumber = PlayerPrefs.GetInt("ModeNumber");
		if(modeNumber == 0)
			modeNumber = 1;
		// Any other stored value leaves the frame unmoved.
		if(modeNumber == 1)
			guiTexture.pixelInset = new Rect(-178, -3, 156, 156);
		if(modeNumber == 2)
			guiTexture.pixelInset = new Rect(33, -3, 156, 156);
	}
}

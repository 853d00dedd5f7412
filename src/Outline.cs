/*
 * Each frame reads the LightNumber preference and moves a 156-pixel square inset to one of three x
 * positions 200 pixels apart. A stored 0 counts as 1, and other values leave the inset as it was.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Outline : MonoBehaviour {
	public int lightNumber;
	// Use this for initialization
	public virtual void  Start (){
	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		lightNumber = PlayerPrefs.GetInt("LightNumber");
		if(lightNumber == 0)
			lightNumber = 1;
		if(lightNumber == 1)
			guiTexture.pixelInset = new Rect(-278, -3, 156, 156);
		if(lightNumber == 2)
			guiTexture.pixelInset = new Rect(-78, -3, 156, 156);
		if(lightNumber == 3)
			guiTexture.pixelInset = new Rect(122, -3, 156, 156);
	}
}

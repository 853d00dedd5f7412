/*
 * Each frame stretches the texture to screen size, offset by half the screen to centre it.
 */
using UnityEngine;
using System;

[System.Serializable]
public class HelpScaling : MonoBehaviour {
	public Texture2D normalTex;
	// Update is called once per frame
	public virtual void  Update (){
		guiTexture.texture = normalTex;
		guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
	}
}

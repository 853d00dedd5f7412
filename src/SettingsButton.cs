/*
 * Mirrors the help button on the other side. The inset x of buttonWidth*-1.6 puts the button's
 * right edge 0.6 widths left of its position, four heights down. Pressing it loads level 5 and
 * shows the hover texture until release, and Update re-sizes it to a ninth of the screen.
 */
using UnityEngine;
using System;

[System.Serializable]
public class SettingsButton : MonoBehaviour {
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonX;
	public float buttonY;
	public bool mouseOver;
	public virtual void  OnMouseEnter (){
	}

	public virtual void  OnMouseDown (){
		mouseOver = true;
	Application.LoadLevel(5);
	}
	public virtual void  OnMouseUp (){
		mouseOver = false;
	}

	public virtual void  Start (){
		guiTexture.texture = normalTex;
		guiTexture.pixelInset = new Rect(buttonWidth*-1.6f, -buttonHeight*4, buttonWidth, buttonHeight);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		buttonWidth = Screen.width/9;
		buttonHeight = Screen.height/9;
		if(!mouseOver){
			guiTexture.texture = normalTex;
			guiTexture.pixelInset = new Rect(buttonWidth*-1.6f, -buttonHeight*4, buttonWidth, buttonHeight);
		}
		else {
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(buttonWidth*-1.6f, -buttonHeight*4, buttonWidth, buttonHeight);
			}
	}
}

/*
 * Draws a button a ninth of the screen wide and high, centred horizontally on its position and
 * four button heights below it. Pressing it loads the level whose index MenuIroquois.levelNo held
 * at the last Update. Each frame resizes the button and picks the hover texture while mouseOver is
 * set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class FlyButton : MonoBehaviour {
	public Texture2D normalTex;
	public Texture2D hoverTex;
	public float buttonWidth;
	public float buttonHeight;
	public float buttonX;
	public float buttonY;
	public bool mouseOver;
	public int levelNo;
	public virtual void  OnMouseEnter (){
	}

	public virtual void  OnMouseDown (){
		mouseOver = true;
	Application.LoadLevel(levelNo);
	}
	public virtual void  OnMouseUp (){
		mouseOver = false;
	}

	public virtual void  Start (){
		guiTexture.texture = normalTex;
		guiTexture.pixelInset = new Rect(-buttonWidth/2, -buttonHeight*4, buttonWidth, buttonHeight);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		levelNo = MenuIroquois.levelNo;
		// Integer division, so for example a 1000-pixel width gives 111.
		buttonWidth = Screen.width/9;
		buttonHeight = Screen.height/9;
		if(!mouseOver){
			guiTexture.texture = normalTex;
			guiTexture.pixelInset = new Rect(-buttonWidth/2, -buttonHeight*4, buttonWidth, buttonHeight);
		}
		else {
			guiTexture.texture = hoverTex;
			guiTexture.pixelInset = new Rect(-buttonWidth/2, -buttonHeight*4, buttonWidth, buttonHeight);
			}
	}
}

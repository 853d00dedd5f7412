/*
 * Lets the mouse drag this GUI texture. OnMouseDown stores the cursor's offset from the inset
 * corner, Update keeps that offset while dragStart is set, and OnMouseUp ends the drag. Every
 * frame the static crosshairX/crosshairY mirror the texture's inset position.
 */
using UnityEngine;
using System;

[Serializable]
public class DragLeftTarget : MonoBehaviour
{
public Texture2D normalTex;
 public bool dragStart;
 public double dragStartX;
 public double dragStartY;
 public double dragEndX;
 public double dragEndY;
 public bool draggedBefore = false;
 public static double crosshairX;
 public static double crosshairY = 100;

void  OnMouseExit ()
{

    guiTexture.texture = normalTex;
}

	void OnMouseDown(){

		// Keeping the grab offset stops the corner from jumping to the cursor.
		dragStartX = Input.mousePosition.x - (guiTexture.pixelInset.x);
        	dragStartY = Input.mousePosition.y - (guiTexture.pixelInset.y);
        	dragStart = true;
		Debug.Log("hello");
}
	void OnMouseUp(){
		draggedBefore = true;
		dragStart = false;

}

void Start () {
	guiTexture.pixelInset = new Rect(-300,-200,100,100);
}

void Update () {
	if (dragStart==true){
		guiTexture.pixelInset = new Rect((float)(Input.mousePosition.x - dragStartX), (float)(Input.mousePosition.y - dragStartY),100,100);
	    	crosshairX = Input.mousePosition.x - dragStartX;
		crosshairY = Input.mousePosition.y - dragStartY;
	} else {
		crosshairX = guiTexture.pixelInset.x;
		crosshairY = guiTexture.pixelInset.y;
	}
}
}

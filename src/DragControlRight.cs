/*
 * Turns touches on an on-screen pad into the static values controlRightX and controlRightY, scaled
 * so a knob offset of half the pad width (screenW/8 pixels) equals 100. Start reads the screen
 * size and the ModeNumber preference and lays out the pad and knob insets. Update then moves the
 * knob under a dragging finger and recentres it when the finger that last dragged lifts. Mode 1
 * starts Y at -100 and keeps Y on release, while mode 2 returns Y to 0.
 */
using UnityEngine;
using System;

[System.Serializable]
public class DragControlRight : MonoBehaviour {
	
	public GUIText myGuiRight;
	public GUITexture myRightControl;
	public GUITexture myRightController;
	/// <summary>
	/// Static, so all instances share one value, readable through the class name.
	/// </summary>
	[NonSerialized]
	public static float controlRightX;
	[NonSerialized]
	public static float controlRightY;
	public double screenW;
	public double screenH;
	public int modeNumber;
	public int fingerId;
	// Use this for initialization
	public virtual void  Start (){
		controlRightX = 0;
		Vector3 pos1 = transform.position; 
		pos1.z = -10;
		transform.position = pos1;
		
		Vector3 pos = myRightControl.transform.position; 
		pos.z = -1; 
		myRightControl.transform.position = pos;
		
		screenW = Screen.width;
		screenH = Screen.height;
	// Pad and knob are squares screenW/4 wide, with the height also taken from screenW so they
	// stay square.
	myRightController.guiTexture.pixelInset = new Rect((float) (screenW/6), (float) (-screenH/2.5f), (float)(screenW/4), (float)(screenW/4));
	modeNumber = PlayerPrefs.GetInt("ModeNumber");
	if(modeNumber == 1){
		controlRightY = -100;
		// Mode 1 rests the knob screenW/8 lower, the same offset that maps to -100.
		myRightControl.guiTexture.pixelInset = new Rect((float) (screenW/6), (float)(0-screenH/2.5f - screenW/8), (float)(screenW/4), (float)(screenW/4));
	}
	else{
		controlRightY = 0;
		myRightControl.guiTexture.pixelInset = new Rect((float) (screenW/6), (float) (-screenH/2.5f), (float)(screenW/4), (float)(screenW/4));
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// The finger that last moved the knob recentres X when it ends, even outside the pad. Y is zeroed only in mode 2.
		if(Input.touches.Length > 0){
			for(var i = 0; i < Input.touchCount; i ++){
				// Until a Moved touch records a finger, fingerId stays 0, so a lifting finger with
				// id 0 also triggers this reset.
				if(Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == fingerId){
					Vector3 pos1 = myRightControl.transform.position; 
					pos1.z = -1; 
					myRightControl.transform.position = pos1;
								
					controlRightX = 0;
					if(modeNumber == 2){
					controlRightY = 0;
					myRightControl.guiTexture.pixelInset = new Rect((float) (screenW/6), (float)(0-screenH/2.5f), (float)(screenW/4), (float)(screenW/4));
					}
					else{
					// Recentres X but keeps the last Y: the offset is
					// controlRightY*(screenW/4)/200, so -100 gives -screenW/8.
					myRightControl.guiTexture.pixelInset = new Rect((float) (screenW/6), (float)(0-screenH/2.5f +controlRightY*(screenW/4)/200), (float)(screenW/4), (float)(screenW/4));
						}
				}
			if(guiTexture.HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Moved){
						fingerId = Input.GetTouch(i).fingerId;
						// Example with screenW 800: the centre x is 400+133.3+100 = 633.3, so a
						// touch at 733.3 gives 100, and 100*200/200 stays 100.
						controlRightX = (float)(-(screenW/2 + screenW/6 +screenW/8) + Input.GetTouch(i).position.x);
						controlRightX = (float)(controlRightX*200/(screenW/4));
						controlRightY = (float)(-(screenH/2 + screenW/8 -screenH/2.5f) + Input.GetTouch(i).position.y);
						controlRightY = (float)(controlRightY*200/(screenW/4));
					myRightControl.guiTexture.pixelInset = new Rect((float)(screenW/6 + (Input.GetTouch(i).position.x - (screenW/2 + screenW/6+screenW/8) )), (float)(-screenH/2.5f + (Input.GetTouch(i).position.y - (screenH/2 + screenW/8-screenH/2.5f) )), (float)(screenW/4), (float)(screenW/4));
					
					Vector3 pos = myRightControl.transform.position; 
					pos.z = -1; 
					myRightControl.transform.position = pos;
					}
				}
			}
		}
	}
}

/*
 * Turns touches on this object's GUI texture into a right-hand virtual stick. While a finger moves
 * over it, the static controlRightX/controlRightY follow the touch and the myRightControl knob is
 * drawn under the finger. When the finger lifts, the knob returns to its rest inset and both
 * values return to zero, so other scripts reading the statics see a centred stick.
 */
using UnityEngine;
using System;

[Serializable]
public class DragControlRight_old : MonoBehaviour
{

	 public GUIText myGuiRight;
	 public GUITexture myRightControl;
	 public static float controlRightX;
	 public static float controlRightY;


	void Start () {


		var myposition = transform.position;
			myposition.z = -10;
			transform.position = myposition;
		 	var position = myRightControl.transform.position;
			position.z = -1;
			myRightControl.transform.position = position;
			myRightControl.guiTexture.pixelInset = new Rect (175,-200,200,200);
		}



		void Update(){


			   if (Input.touches.Length >0) //number of fingers is greater than 0
					{
        			for (int k = 0; k < Input.touchCount; k ++)
						{

        						if(guiTexture.HitTest(Input.GetTouch(k).position))
									{

			  							if(Input.GetTouch(k).phase == TouchPhase.Moved)
				    						{
					   						// The offsets make a touch at (675,125) read as 0,0,
					   						// which also puts the knob at its rest inset:
					   						// -500+675=175 and -325+125=-200.
					   						controlRightX = -675 + Input.GetTouch(k).position.x;
											controlRightY = -125 + Input.GetTouch(k).position.y;
					   						myRightControl.guiTexture.pixelInset = new Rect (-500+Input.GetTouch(k).position.x,-325+Input.GetTouch(k).position.y,200,200);
									var position = myRightControl.transform.position;
									position.z = -1;
									myRightControl.transform.position = position;
					   						}

										if(Input.GetTouch(k).phase == TouchPhase.Ended)
					    					{
											myRightControl.guiTexture.pixelInset = new Rect (175,-200,200,200);
											var position = myRightControl.transform.position;
											position.z = -1;
											myRightControl.transform.position = position;
											controlRightX = 0;
											controlRightY = 0;
											}

									}
						}
					}
			}

	}

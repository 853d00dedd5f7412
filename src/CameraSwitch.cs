/*
 * Switches between two cameras when a touch begins on this object's GUI texture, and cameraNumber
 * records which one is on: 1 for cameraFollow, 2 for cameraChase.
 */
using UnityEngine;

public class CameraSwitch : MonoBehaviour {

	public float buttonWidth ; 
    public float buttonHeight ;

    public Camera cameraFollow ;
    public Camera cameraChase ;
    public double cameraNumber ;
    
    public CameraSwitch(){
	    // Starts at 1 to match Start enabling cameraFollow.
	    cameraNumber = 1 ;
    }

	public virtual void Start () {
        cameraFollow.enabled = true ;
        cameraChase.enabled = false ;
        // Offset a sixth and sized a third of the screen each way: 1200 by 900 gives offset
        // 200,150 and size 400 by 300.
        guiTexture.pixelInset = new Rect (Screen.width/6, Screen.height/6, Screen.width/3, Screen.height/3);
	}

	public virtual void Update () {
	    if (Input.touches.Length > 0)
	    {
		    for (int i = 0; i < Input.touchCount; i++){
		    if(guiTexture.HitTest(Input.GetTouch(i).position)){
			    // Only the Began phase toggles, so a held touch switches once rather than every
			    // frame.
			    if(Input.GetTouch(i).phase == TouchPhase.Began){
				    if (cameraNumber == 1)
				    {
				        cameraFollow.enabled = false ;
                        cameraChase.enabled = true ;
                        cameraNumber = 2 ;
				    }
				    else
				    {
				        cameraFollow.enabled = true ;
                        cameraChase.enabled = false ;
                        cameraNumber = 1 ;
				    }
			    }
		    }
	    }
        }
	}
}

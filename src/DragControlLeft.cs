/*
 * Drives a left on-screen stick, with myLeftController as the base and myLeftControl as the knob,
 * each a square a quarter of screen width on a side. Start places both, reading ModeNumber once.
 * Update turns a moving touch on this object's GUI texture into the static controlLeftX and
 * controlLeftY values, scaled so that one knob width spans 200 units, and moves the knob under the
 * finger. When that finger lifts, X returns to 0; in mode 1 Y returns to 0 as well, while in other
 * modes the knob stays at its Y.
 */
using UnityEngine;

public class DragControlLeft : MonoBehaviour {
    
    public GUIText myGuiLeft ;
    public GUITexture myLeftControl ;
    public GUITexture myLeftController ;
    public static float controlLeftX ;
    /// <summary>
    /// Static, so any script can read these values; Start replaces this initial value with 0 or
    /// -100.
    /// </summary>
    public static float controlLeftY = -99 ;
    public double screenW ;
    public double screenH ;
    public int modeNumber;
    public int fingerId;

    public virtual void Start () {

        // The static value outlives a scene change, so it is cleared here.
        controlLeftX = 0 ;

        var tempPos = transform.position;
        // The z values set the drawing order of these GUI elements against each other.
        tempPos.z = -10;
        transform.position = tempPos;
        
        tempPos = myLeftControl.transform.position;
        tempPos.z = -1;
        myLeftControl.transform.position = tempPos;

        // Screen size is cached once at Start, and all later layout and scaling uses these values.
        screenW = Screen.width ;
        screenH = Screen.height ;
        
        // With W 1200 and H 800, the base rectangle's corner is at -500,-320 and it is 300 on a
        // side.
        myLeftController.guiTexture.pixelInset = new Rect (0-(float)screenW/6-(float)screenW/4, -(float)screenH/2.5f, (float)screenW/4, (float)screenW/4);

        modeNumber = PlayerPrefs.GetInt("ModeNumber");
        // Mode 2 starts Y at -100 and lowers the knob by W/8, which matches the scaling below:
        // -100 times (W/4)/200 equals -W/8, so 150 px when W is 1200.
        if (modeNumber == 2)
        {
            controlLeftY = -100 ; 
            myLeftControl.guiTexture.pixelInset = new Rect (0-(float)screenW/6-(float)screenW/4, 0-(float)screenH/2.5f-(float)screenW/8, (float)screenW/4, (float)screenW/4);
        } else {
        // Every mode other than 2 starts with the knob centred and Y at 0.
        controlLeftY = 0 ; 
        myLeftControl.guiTexture.pixelInset = new Rect (0-(float)screenW/6-(float)screenW/4, 0-(float)screenH/2.5f, (float)screenW/4, (float)screenW/4);
        }
	}

	// Update is called once per frame
	public virtual void Update () {

	   if (Input.touches.Length > 0)
	    {
		    for (int i = 0; i < Input.touchCount; i++){

		    // The finger that last moved the knob recentres it when it lifts, even off this control.
		    if(Input.GetTouch(i).phase == TouchPhase.Ended && Input.GetTouch(i).fingerId == fingerId){
                var tempPos = myLeftControl.transform.position;
                tempPos.z = -1;
                myLeftControl.transform.position = tempPos;
			    controlLeftX = 0 ;
			    // Mode 1 centres Y too. Other modes keep Y and place the knob at Y times (W/4)/200
			    // from rest. Before any move fingerId is 0, so an ending touch with id 0 also
			    // recentres the knob.
			    if (modeNumber == 1)
			    {
	                controlLeftY = 0 ;
	                myLeftControl.guiTexture.pixelInset = new Rect (0-(float)screenW/6-(float)screenW/4, 0-(float)screenH/2.5f, (float)screenW/4, (float)screenW/4);
			    } else {

	                myLeftControl.guiTexture.pixelInset = new Rect (0-(float)screenW/6-(float)screenW/4, 0-(float)screenH/2.5f+(float)controlLeftY*((float)screenW/4)/200, (float)screenW/4, (float)screenW/4);
			    }
		    }

		    // Only touches over this object's texture move the knob, and the Began branch is
		    // empty, so a touch has to move before it counts.
		    if(guiTexture.HitTest(Input.GetTouch(i).position)){
			    if(Input.GetTouch(i).phase == TouchPhase.Began ){
			    }
			    if(Input.GetTouch(i).phase == TouchPhase.Moved ){
			        fingerId = Input.GetTouch(i).fingerId;
		            // The knob centre x in screen pixels is W/2 - W/6 - W/8: with W 1200 that is
		            // 250. A touch at 325 gives 75, and 75 times 200/300 gives 50.
		            controlLeftX = (float)(- ((screenW/2)-(screenW/6)-(screenW/8))+Input.GetTouch(i).position.x);
		            controlLeftX = (controlLeftX*200)/((float)screenW/4);
		            // The centre y is H/2 + W/8 - H/2.5: with H 800 and W 1200 that is 230, so a
		            // touch at y 230 yields 0.
		            controlLeftY = (float)(- ((screenH/2)+(screenW/8)-(screenH/2.5f))+Input.GetTouch(i).position.y);
		            controlLeftY = (controlLeftY*200)/((float)screenW/4);
                    // The knob moves by the same pixel offset from its rest corner, so its centre
                    // follows the finger; no clamp is applied to the values here.
                    myLeftControl.guiTexture.pixelInset = new Rect ((float)((0-(float)screenW/6-(float)screenW/4)+((Input.GetTouch(i).position.x)-((screenW/2)-(screenW/6)-(screenW/8)))), (float)((0-(float)screenH/2.5f)+((Input.GetTouch(i).position.y)-((screenH/2)+(screenW/8)-(screenH/2.5f)))), (float)screenW/4, (float)screenW/4);
                var tempPos = myLeftControl.transform.position;
                tempPos.z = -1;
                myLeftControl.transform.position = tempPos;
			    }
		    }
	    }
       }
	}
}

/*
 * Each click flips a static paused flag, and Start clears it and sizes the button texture.
 */
using UnityEngine;

public class ButtonPause : MonoBehaviour {
    public float buttonWidth; 
    public float buttonHeight;

    /// <summary>
    /// Being static, one value is shared by every instance and kept across scene loads until Start
    /// sets it false again.
    /// </summary>
    public static bool paused = false;
    

	public virtual void OnMouseDown()
    {
        if(paused == false)
        {
            paused = true;
        }
        else 
        {
            paused = false ;
        }
    }


    public virtual void Start()
    {
        buttonWidth = Screen.width/16;
        buttonHeight = Screen.height/16;
        paused = false ;
        // Square of one sixteenth screen width, raised 1.2 widths from the bottom edge.
        guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2 + buttonWidth*1.2f, buttonWidth, buttonWidth);
    }
}

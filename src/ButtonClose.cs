/*
 * Sizes this object's GUI texture at start and loads scene index 0 when it is clicked.
 */
using UnityEngine;

public class ButtonClose : MonoBehaviour {
    public float buttonWidth; 
    public float buttonHeight;

	public virtual void OnMouseDown()
    {
        Application.LoadLevel(0);
    }


    public virtual void Start()
    {
        buttonWidth = Screen.width/16;
        buttonHeight = Screen.height/16;

        // Both sides use buttonWidth, a sixteenth of screen width, so the button is square: a 1600
        // px wide screen gives 100 by 100.
        guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2 + buttonWidth*3.6f, buttonWidth, buttonWidth);

    }
}

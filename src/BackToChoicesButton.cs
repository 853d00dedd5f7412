using UnityEngine;

public class BackToChoicesButton : MonoBehaviour {
    
    public Texture2D normalTex; //Value will come from the Insepector
    public Texture2D hoverTex; //Value will come from the Insepector
    public float buttonWidth; //Value will come from the Insepector
    public float buttonHeight; //Value will come from the Insepector
    public float buttonX;
    public float buttonY;
    
    public bool mouseOver;
    
    public virtual void OnMouseEnter(){
    }
    
    /// <summary>
    /// mouseOver is set here but the scene loads immediately, so the hover texture may never be
    /// seen.
    /// </summary>
    public virtual void OnMouseDown(){ //if left mouse button is pressed
        mouseOver = true;
        
        // Scene index 5 depends on the build settings order.
        Application.LoadLevel(5); //loads scene of index 5
        
    }
    
    public virtual void OnMouseUp(){ //if left mouse button is let go
        mouseOver = false;

    }
    
    public virtual void Start() //called as soon as the Projection gets started
    {
        var tempPos = guiTexture.transform.position;
        tempPos.z = 2;
        guiTexture.transform.position = tempPos;
        
        guiTexture.texture = normalTex; //Change ButtonExample to normal state on Start
        // The inset is centred-origin, so this puts the button near the right edge, 0.2 widths in,
        // and 0.3 heights above the bottom.
        guiTexture.pixelInset = new Rect(Screen.width/2 - buttonWidth*1.2f, -Screen.height/2 + buttonHeight*0.3f, buttonWidth, buttonHeight);
    }

    
    public virtual void Update() //called every frame
    { 
    // Integer division: a 1000 px wide screen gives 111, not 111.1.
    buttonWidth = Screen.width/9;
    buttonHeight = Screen.height/9;
        
        //if not hovering over the GUItexture
        if(!mouseOver)
        {
            //Is normal tex
            guiTexture.texture = normalTex;
            guiTexture.pixelInset = new Rect(Screen.width/2 - buttonWidth*1.2f, -Screen.height/2 + buttonHeight*0.3f, buttonWidth, buttonHeight);
        }
        else //if hovering over the GUItexture
        {
            //Is the hover tex
            guiTexture.texture = hoverTex;
            guiTexture.pixelInset = new Rect(Screen.width/2 - buttonWidth*1.2f, -Screen.height/2 + buttonHeight*0.3f, buttonWidth, buttonHeight);
        }
    }
}

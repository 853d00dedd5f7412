/*
 * Reloads the level that was open when the button started, on a click or tap of its GUITexture.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonReload : MonoBehaviour
{
    public float buttonWidth;

    public float buttonHeight;

    public int levelNo;

    public virtual void OnMouseDown()
    {
        Application.LoadLevel(levelNo);
    }

    public virtual void Start()
    {
        levelNo = Application.loadedLevel;
        // Integer division sets the button size: a screen 1280 pixels wide gives an 80-pixel
        // square.
        buttonWidth = Screen.width / 16;
        buttonHeight = Screen.height / 16;
        GetComponent<GUITexture>().pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2 + buttonWidth * 2.4f, buttonWidth, buttonWidth);
    }
}

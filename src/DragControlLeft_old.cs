/*
 * Works as a left joystick. A finger dragged over this GUITexture sets static stick values that
 * any class can read, and moves a 200-pixel knob graphic with it. Lifting the finger recentres the
 * knob horizontally but keeps its vertical offset.
 */
using System;
using UnityEngine;

[Serializable]
public class DragControlLeft_old : MonoBehaviour
{
    public GUIText myGuiLeft;

    public GUITexture myLeftControl;

    [NonSerialized]
    public static float controlLeftX;

    [NonSerialized]
    public static float controlLeftY;

    public virtual void Start()
    {
        Vector3 ownPosition = transform.position;
        ownPosition.z = -10;
        transform.position = ownPosition;
        Vector3 controlPosition = myLeftControl.transform.position;
        controlPosition.z = -1;
        myLeftControl.transform.position = controlPosition;
        // This is the knob's rest position. A touch at (125, 125) maps to this same inset, so it
        // marks the zero point of the stick.
        myLeftControl.guiTexture.pixelInset = new Rect(-375, -200, 200, 200);
    }

    public virtual void Update()
    {
        if (Input.touches.Length > 0)
        {
            for (var touchIndex = 0; touchIndex < Input.touchCount; touchIndex++)
            {
                if (GetComponent<GUITexture>().HitTest(Input.GetTouch(touchIndex).position))
                {
                    if (Input.GetTouch(touchIndex).phase == TouchPhase.Moved)
                    {
                        // Subtracting 125 centres the axes: a touch at (225, 75) gives X 100 and Y
                        // -50.
                        controlLeftX = -125 + Input.GetTouch(touchIndex).position.x;
                        controlLeftY = -125 + Input.GetTouch(touchIndex).position.y;
                        myLeftControl.guiTexture.pixelInset = new Rect(-500 + Input.GetTouch(touchIndex).position.x, -325 + Input.GetTouch(touchIndex).position.y, 200, 200);
                        Vector3 movedPosition = myLeftControl.transform.position;
                        movedPosition.z = -1;
                        myLeftControl.transform.position = movedPosition;
                    }
                    if (Input.GetTouch(touchIndex).phase == TouchPhase.Ended)
                    {
                        // On release only X returns to zero, so the Y axis holds its last value.
                        // The touch must still be over the pad for this branch to run.
                        myLeftControl.guiTexture.pixelInset = new Rect(-375, -200 + controlLeftY, 200, 200);
                        Vector3 endedPosition = myLeftControl.transform.position;
                        endedPosition.z = -1;
                        myLeftControl.transform.position = endedPosition;
                        controlLeftX = 0;
                    }
                }
            }
        }
    }
}

/*
 * Reads a touch dragged across this GUITexture, turns its screen position into a stick offset and
 * shows that offset as text.
 */
using System;
using UnityEngine;

[Serializable]
public class DragControl : MonoBehaviour
{
    public GUIText myGuiLeft;

    public GUIText myGuiRight;

    public GUITexture myLeftControl;

    public GUITexture myRightControl;

    public float controlLeftX;

    public float controlLeftY;

    public float controlRightX;

    public float controlRightY;

    public virtual void Start()
    {
        // Sets the pad's z to -2 and the knob's z to -1, which fixes the draw order of the two GUI
        // elements.
        Vector3 ownPosition = transform.position;
        ownPosition.z = -2;
        transform.position = ownPosition;
        Vector3 controlPosition = myLeftControl.transform.position;
        controlPosition.z = -1;
        myLeftControl.transform.position = controlPosition;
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
                        // Only moving touches count. The offset is the touch position minus (200,
                        // 130), so a touch at (250, 180) gives (50, 50). Each matching touch
                        // overwrites the one before it.
                        controlLeftX = -200 + Input.GetTouch(touchIndex).position.x;
                        controlLeftY = -130 + Input.GetTouch(touchIndex).position.y;
                        myGuiLeft.text = controlLeftX.ToString() + ", " + controlLeftY.ToString();
                    }
                }
            }
        }
    }
}

/*
 * Each frame writes the screen position of every current touch to a GUIText as one "x, y" line,
 * and clears the text when nothing is touched.
 */
using UnityEngine;

[System.Serializable]
public class TouchInfo : MonoBehaviour {
    public GUIText myGuiLeft;
    public void Update() {
        string text = string.Empty;
        if (Input.touches.Length > 0) {
            for (int i = 0; i < Input.touchCount; i++) {
                text = text + Input.GetTouch(i).position.x.ToString() + ", ";
                text = text + Input.GetTouch(i).position.y.ToString() + "\n";
            }
        }
        myGuiLeft.text = text;
    }
}

[System.Serializable]
public class TouchInfo : UnityEngine.MonoBehaviour {
    public UnityEngine.GUIText myGuiLeft;
    public void Update() {
        // Rebuilt every frame, so the overlay clears once no finger is down. Each touch gets one
        // "x, y" line.
        string text = string.Empty;
        if (UnityEngine.Input.touches.Length > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                text = text + UnityEngine.Input.GetTouch(i).position.x.ToString() + ", ";
                text = text + UnityEngine.Input.GetTouch(i).position.y.ToString() + "\n";
            }
        }
        myGuiLeft.text = text;
    }
}

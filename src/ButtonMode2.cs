/*
 * Clicking stores 2 under the ModeNumber player preference.
 */
using UnityEngine;

public class ButtonMode2 : MonoBehaviour {

	public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("ModeNumber", 2);
    }

    public virtual void OnMouseUp(){}
}

/*
 * Clicking stores 1 under the ModeNumber player preference.
 */
using UnityEngine;

public class ButtonMode1 : MonoBehaviour {

	public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("ModeNumber", 1);
    }

    public virtual void OnMouseUp(){}
}

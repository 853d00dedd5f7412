/*
 * Clicking stores 2 under the LightNumber player preference.
 */
using UnityEngine;

public class ButtonLight2 : MonoBehaviour {

	public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("LightNumber", 2);
    }

    public virtual void OnMouseUp(){}
}

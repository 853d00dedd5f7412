/*
 * Clicking stores 3 under the LightNumber player preference.
 */
using UnityEngine;

public class ButtonLight3 : MonoBehaviour {

	public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("LightNumber", 3);
    }

    public virtual void OnMouseUp(){}
}

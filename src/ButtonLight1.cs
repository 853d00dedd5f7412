/*
 * Clicking stores 1 under the LightNumber player preference.
 */
using UnityEngine;

public class ButtonLight1 : MonoBehaviour {

	public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("LightNumber", 1);
    }

    public virtual void OnMouseUp(){}
}

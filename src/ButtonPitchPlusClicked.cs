/*
 * Raises the stored Pitch preference by one per click, then keeps raising it while held, on frames
 * where the static Timer.iterate flag is true, and never above 100.
 */
using UnityEngine;

public class ButtonPitchPlusClicked : MonoBehaviour {
	public int pitch;
    public bool buttonDown;
    public bool iterate;
    public float startTime;
    
	public virtual void OnMouseDown()
    {
        pitch = PlayerPrefs.GetInt("Pitch");
        // The buttonDown check stops a repeated OnMouseDown without a release from stepping twice.
        if(pitch < 100 && buttonDown == false)
        {
           pitch++;
           PlayerPrefs.SetInt("Pitch", pitch);
        }
        buttonDown = true;
        startTime = Time.time;
    }

    public virtual void OnMouseUp()
    {
        buttonDown = false;
    }

	public virtual void Update () {
        // Repeats start from the value read at mouse down and write each new value back.
        iterate = Timer.iterate;
        if ((buttonDown == true) && (iterate == true))
        {
            // With startTime 10.0, repeats begin only after 10.5 s.
            if(Time.time <= startTime + 0.5f)
            {
                // Do nothing
            } 
            else 
            {
                if (pitch < 100)
                {
                    pitch++;
                    PlayerPrefs.SetInt("Pitch", pitch);
                }
            }
        }
}
}

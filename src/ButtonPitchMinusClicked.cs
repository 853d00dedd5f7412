/*
 * Lowers the stored Pitch preference by one per click, then keeps lowering it while held, on
 * frames where the static Timer.iterate flag is true, and never below 0.
 */
using UnityEngine;

public class ButtonPitchMinusClicked : MonoBehaviour {
	public int pitch;
    public bool buttonDown;
    public bool iterate;
    public float startTime;
    
	public virtual void OnMouseDown()
    {
        pitch = PlayerPrefs.GetInt("Pitch");
        // The buttonDown check stops a repeated OnMouseDown without a release from stepping twice.
        if(pitch > 0 && buttonDown == false)
        {
           pitch--;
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
                if (pitch > 0)
                {
                    pitch--;
                    PlayerPrefs.SetInt("Pitch", pitch);
                }
            }
        }
}
}

/*
 * Raises the stored Yaw preference by one per click, then keeps raising it while held, on frames
 * where the static Timer.iterate flag is true, and never above 100.
 */
using UnityEngine;

public class ButtonYawPlusClicked : MonoBehaviour {
	public int yaw;
    public bool buttonDown;
    public bool iterate;
    public float startTime;
    
	public virtual void OnMouseDown()
    {
        yaw = PlayerPrefs.GetInt("Yaw");
        // The buttonDown check stops a repeated OnMouseDown without a release from stepping twice.
        if(yaw < 100 && buttonDown == false)
        {
           yaw++;
           PlayerPrefs.SetInt("Yaw", yaw);
        }
        buttonDown = true;
        startTime = Time.time;
    }

    public virtual void OnMouseUp()
    {
        buttonDown = false;
    }

	public virtual void Update () {
        // Repeats work on the value read at mouse down and store each result.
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
                if (yaw < 100)
                {
                    yaw++;
                    PlayerPrefs.SetInt("Yaw", yaw);
                }
            }
        }
}
}

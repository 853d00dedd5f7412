/*
 * Lowers the stored Roll preference by one per click, then keeps lowering it while held, on frames
 * where the static Timer.iterate flag is true, and never below 0.
 */
using UnityEngine;

public class ButtonRollMinusClicked : MonoBehaviour {
	public int roll;
    public bool buttonDown;
    public bool iterate;
    public float startTime;
    
	public virtual void OnMouseDown()
    {
        roll = PlayerPrefs.GetInt("Roll");
        // The buttonDown check stops a repeated OnMouseDown without a release from stepping twice.
        if(roll > 0 && buttonDown == false)
        {
           roll--;
           PlayerPrefs.SetInt("Roll", roll);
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
                if (roll > 0)
                {
                    roll--;
                    PlayerPrefs.SetInt("Roll", roll);
                }
            }
        }
}
}

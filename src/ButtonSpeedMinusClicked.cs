/*
 * Lowers the stored PhysicsSpeed preference by one per click, then keeps lowering it while held,
 * on frames where the static Timer.iterate flag is true, and never below 0.
 */
using UnityEngine;

public class ButtonSpeedMinusClicked : MonoBehaviour {
	public int physicsSpeed;
    public bool buttonDown;
    public bool iterate;
    public float startTime;
    
	public virtual void OnMouseDown()
    {
        physicsSpeed = PlayerPrefs.GetInt("PhysicsSpeed");
        // The buttonDown check stops a repeated OnMouseDown without a release from stepping twice.
        if(physicsSpeed > 0 && buttonDown == false)
        {
           physicsSpeed--;
           PlayerPrefs.SetInt("PhysicsSpeed", physicsSpeed);
        }
        buttonDown = true;
        startTime = Time.time;
    }

    public virtual void OnMouseUp()
    {
        buttonDown = false;
    }

	public virtual void Update () {
        // Repeats start from the value read at mouse down, not a fresh read, and write each new
        // value back.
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
                if (physicsSpeed > 0)
                {
                    physicsSpeed--;
                    PlayerPrefs.SetInt("PhysicsSpeed", physicsSpeed);
                }
            }
        }
}
}

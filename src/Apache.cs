/*
 * Flies a helicopter body from two on-screen drag sticks, reading control sensitivities, physics
 * speed and stick layout from PlayerPrefs once in Start. Update follows the shared pause flag each
 * frame and sets Time.timeScale and audio mute to match. FixedUpdate turns stick positions into
 * torques and forces scaled by current airspeed, spins the rotor transforms, and applies a
 * constant downward force against throttle and speed-driven lift. Collision callbacks keep the
 * flying flag current.
 */
using UnityEngine;
using System;

[Serializable]
public class Apache : MonoBehaviour
{
	public bool rollLeft;
	public bool rollRight;
	public bool pitchUp;
    public bool pitchDown;
    public bool yawLeft;
    public bool yawRight;
    public bool throttleUp;
    public bool throttleDown;
	public float throttle;
	
    public float power;
    public float velAir;
    public GameObject mainCamera;
    public GameObject rotor;
    public GameObject rotorblades;
    public GameObject rotorblade1;
    public GameObject rotorblade2;
    public GameObject tailrotor;
    public bool paused;
    public bool flying;
    public float pitch;
    public float pitchUpStick;
    public float pitchDownStick;
    public float rollRightStick;
    public float rollLeftStick;
    public float yawRightStick;
    public float yawLeftStick;
    public AudioSource audio1;
    public float rollSens;
    public float pitchSens;
    public float yawSens;
    public int modeNumber;

    void  Start (){
        
        audio1.Play();

        // A stored value of 50 gives a sensitivity of 1, and 100 gives 2.
        rollSens = PlayerPrefs.GetInt("Roll")/50f;
        pitchSens = PlayerPrefs.GetInt("Pitch")/50f;
        yawSens = PlayerPrefs.GetInt("Yaw")/50f;

        // A stored value of 80 gives normal speed, and 40 gives half speed.
        Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed")/80f;

        modeNumber = PlayerPrefs.GetInt("ModeNumber");
    }

	void Update(){

        paused = ButtonPause.paused;

        if (paused == false) {
            // While timeScale is 0, FixedUpdate stops running, which also halts the rotor spin.
            Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed") / 80f;
            audio1.mute = false;
        } else {
            Time.timeScale = 0;
            audio1.mute = true;
        }
	}
    
    void FixedUpdate () {
        velAir = GetComponent<Rigidbody>().velocity.magnitude;

        pitch = transform.eulerAngles.x;
        // An x angle of 350 gives pitch 10, and 10 gives pitch -10.
        if (pitch > 180) pitch = 360 - pitch; else pitch = 0 - pitch;

        // Mode 1 puts roll and pitch on the left stick and yaw and throttle on the right; mode 2
        // swaps them.
        if (modeNumber == 1) {
            // Each term is multiplied by velAir, so at rest the sticks produce no torque; only
            // throttle acts.
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.forward * velAir * 0.2f * rollSens * -DragControlLeft.controlLeftX);
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.left * velAir * 0.8f * pitchSens * -DragControlLeft.controlLeftY);
            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * velAir * 7.5f * pitchSens * -DragControlLeft.controlLeftY);
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up * velAir * 1.6f * yawSens * DragControlRight.controlRightX);
            throttle = DragControlRight.controlRightY;
        }
        if (modeNumber == 2)
        {
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.forward * velAir * 0.2f * rollSens * -DragControlRight.controlRightX);
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.left * velAir * 0.8f * pitchSens * -DragControlRight.controlRightY);
            GetComponent<Rigidbody>().AddRelativeForce(Vector3.up * velAir * 7.5f * pitchSens * -DragControlRight.controlRightY);
            GetComponent<Rigidbody>().AddRelativeTorque(Vector3.up * velAir * 1.6f * yawSens * DragControlLeft.controlLeftX);
            throttle = DragControlLeft.controlLeftY;
        }
		
		// The rotors turn a fixed 55 degrees per physics step, so their visual speed follows the
		// fixed timestep and timeScale.
		Vector3 rotorAngles = rotor.transform.localEulerAngles; rotorAngles.z += 55; rotor.transform.localEulerAngles = rotorAngles;
		Vector3 bladesAngles = rotorblades.transform.localEulerAngles; bladesAngles.y -= 55; rotorblades.transform.localEulerAngles = bladesAngles;
		Vector3 tailAngles = tailrotor.transform.localEulerAngles; tailAngles.x -= 55; tailrotor.transform.localEulerAngles = tailAngles;
		
		// This world-space push is countered by the two forces below, which act along the body's
		// local up.
		GetComponent<Rigidbody>().AddForce(Vector3.down * 200000);
		GetComponent<Rigidbody>().AddRelativeForce (new Vector3(0, velAir*10,0));
		GetComponent<Rigidbody>().AddRelativeForce (Vector3.up * throttle * 6000);
    }
    
    /// <summary>
    /// The collision callbacks take no parameters, so any contact clears flying and leaving contact
    /// sets it.
    /// </summary>
    void OnCollisionEnter(){
        flying = false;
    }

    void OnCollisionStay(){
        flying = false;
    }

    void OnCollisionExit(){
        flying = true;
    }
}

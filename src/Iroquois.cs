/*
 * Flies the helicopter with physics on each fixed step. Torques and forces come from the static
 * stick values of DragControlLeft and DragControlRight, and modeNumber chooses which stick drives
 * roll and pitch and which drives yaw and throttle. Start loads the sensitivities and time scale
 * from PlayerPrefs. Update pauses by setting the time scale to 0 while ButtonPause.paused is set,
 * which also halts FixedUpdate.
 */
using UnityEngine;
using System;

[Serializable]
 
public class Iroquois : MonoBehaviour {

	public bool rollLeft = false;
	public bool rollRight = false;
	public bool pitchUp = false;
	public bool pitchDown = false;
	public bool yawLeft = false;
	public bool yawRight = false;
	public bool throttleUp = false;
	public bool throttleDown = false;
	public float throttle = 0;
	public float power;
	public float velAir = 0;
	public GameObject mainCamera;
	public GameObject rotor;
	public GameObject rotorblades;
	public GameObject rotorblade1;
	public GameObject rotorblade2;
	public GameObject tailrotor;
	public bool paused = false;
	public bool flying;
	public float pitch = 0;
	public float pitchUpStick = 0;
	public float pitchDownStick = 0;
	public float rollRightStick = 0;
	public float rollLeftStick = 0;
	public float yawRightStick = 0;
	public float yawLeftStick = 0;
	public AudioSource audio1;
	public float rollSens;
	public float pitchSens;
	public float yawSens;
	public int modeNumber;

	void Start () {
	audio1.Play ();
	// A stored value of 50 gives a sensitivity of 1.0, and 100 gives 2.0.
	rollSens = PlayerPrefs.GetInt("Roll")/50f;
	pitchSens = PlayerPrefs.GetInt("Pitch")/50f;
	yawSens = PlayerPrefs.GetInt("Yaw")/50f;
	// A PhysicsSpeed of 80 gives a time scale of 1, and 40 gives half speed.
	Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed")/80f;

	modeNumber = PlayerPrefs.GetInt("ModeNumber");


}

void Update () {
	paused = ButtonPause.paused;
	if (paused == false){
		// Re-reading the setting each frame means resuming restores the chosen speed instead of
		// leaving the time scale at 0.
		Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed")/80f;
		audio1.mute = false;
	} else {
	Time.timeScale = 0;
		audio1.mute = true;
}

}

void FixedUpdate () {

	velAir = rigidbody.velocity.magnitude ;

	pitch = transform.eulerAngles.x;

	// Maps eulerAngles.x from 0..360 to a signed angle: 10 becomes -10, and 350 becomes 10.
	if (pitch <=180){
	pitch = 0 - pitch;
	} else {
	pitch = 360-pitch;
	}


	if(modeNumber == 1){
	// Every control term scales with velAir, so at rest the sticks produce no torque. Mode 1 uses
	// the left stick for roll and pitch, right horizontal for yaw and right vertical for throttle.
	rigidbody.AddRelativeTorque (Vector3.forward * velAir * 0.17f * rollSens * - DragControlLeft.controlLeftX);
	rigidbody.AddRelativeTorque (Vector3.left * velAir * 0.6f * pitchSens * - DragControlLeft.controlLeftY);
	rigidbody.AddRelativeForce(Vector3.up * velAir * 5.5f * pitchSens * -DragControlLeft.controlLeftY);
	rigidbody.AddRelativeTorque (Vector3.up * velAir * 1.2f * yawSens * DragControlRight.controlRightX);
	

	throttle = DragControlRight.controlRightY;
	}


	if(modeNumber == 2){
	// Mode 2 swaps the sticks: the right stick drives roll and pitch, left horizontal drives yaw
	// and left vertical drives throttle. With any other modeNumber, no stick input is applied.
	rigidbody.AddRelativeTorque (Vector3.forward * velAir * 0.17f * rollSens * - DragControlRight.controlRightX);
	rigidbody.AddRelativeTorque (Vector3.left * velAir * 0.6f * pitchSens * - DragControlRight.controlRightY);
	rigidbody.AddRelativeForce(Vector3.up * velAir * 5.5f * pitchSens * -DragControlRight.controlRightY);
	rigidbody.AddRelativeTorque (Vector3.up * velAir * 1.2f * yawSens * DragControlLeft.controlLeftX);
	throttle = DragControlLeft.controlLeftY;
	}

	var rotorAngles = rotor.transform.localEulerAngles;
	// Spins the rotor, blade and tail meshes 55 degrees per fixed step, whatever the throttle.
	rotorAngles.y = rotorAngles.y -55;
	rotor.transform.localEulerAngles = rotorAngles;
var bladesAngles = rotorblades.transform.localEulerAngles;
bladesAngles.y = bladesAngles.y -55;
rotorblades.transform.localEulerAngles = bladesAngles;
var tailAngles = tailrotor.transform.localEulerAngles;
tailAngles.x = tailAngles.x -55;
tailrotor.transform.localEulerAngles = tailAngles;

// A constant downward world force, offset by lift that grows with speed and by throttle. With no
// speed and zero throttle, it is the only force this script adds.
rigidbody.AddForce(Vector3.down * 200000);
rigidbody.AddRelativeForce(new Vector3 (0, velAir * 10, 0));
rigidbody.AddRelativeForce(Vector3.up * throttle * 6000);


}
void OnCollisionEnter () {
	// Stay clears the flag again on every physics step while contact remains, so flying ends up
	// true only after contact ends.
	flying = false;
}
void OnCollisionStay () {
	flying = false;
}
void OnCollisionExit () {
	flying = true;
}
}

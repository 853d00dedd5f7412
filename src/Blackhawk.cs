/*
 * Flies a helicopter rigidbody from two on-screen sticks. Start loads sensitivities, time scale
 * and control mode from PlayerPrefs. Update follows the shared ButtonPause.paused flag to freeze
 * or restore time and sound. FixedUpdate turns the static stick values of DragControlLeft and
 * DragControlRight into torques and forces, and spins the rotor models.
 */
using System;
using UnityEngine;

[Serializable]
public class Blackhawk : MonoBehaviour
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

    public GameObject rotorblade3;

    public GameObject rotorblade4;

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

    public virtual void Start()
    {
        audio1.Play();
        // Stored integers are scaled so that 50 gives a sensitivity of 1 and 100 doubles the
        // torque.
        rollSens = PlayerPrefs.GetInt("Roll") / 50f;
        pitchSens = PlayerPrefs.GetInt("Pitch") / 50f;
        yawSens = PlayerPrefs.GetInt("Yaw") / 50f;
        // A stored 80 gives normal speed and 40 gives half speed.
        Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed") / 80f;
        modeNumber = PlayerPrefs.GetInt("ModeNumber");
    }

    public virtual void Update()
    {
        paused = ButtonPause.paused;
        if (!paused)
        {
            Time.timeScale = PlayerPrefs.GetInt("PhysicsSpeed") / 80f;
            audio1.mute = false;
        }
        else
        {
            Time.timeScale = 0f;
            audio1.mute = true;
        }
    }

    public virtual void FixedUpdate()
    {
        velAir = rigidbody.velocity.magnitude;
        pitch = transform.eulerAngles.x;
        // Turns the 0 to 360 Euler angle into a signed one: 350 becomes 10, and 10 becomes -10.
        if (pitch > 180)
        {
            pitch = 360 - pitch;
        }
        else
        {
            pitch = 0 - pitch;
        }
        // Mode 1 puts roll and pitch on the left stick, and yaw and throttle on the right. Mode 2
        // swaps the sticks. Torques scale with airspeed, so at rest the sticks turn nothing.
        if (modeNumber == 1)
        {
            rigidbody.AddRelativeTorque(Vector3.forward * velAir * 0.8f * rollSens * -DragControlLeft.controlLeftX);
            rigidbody.AddRelativeTorque(Vector3.left * velAir * 1.6f * pitchSens * -DragControlLeft.controlLeftY);
            rigidbody.AddRelativeTorque(Vector3.up * velAir * 5f * yawSens * DragControlRight.controlRightX);
            throttle = DragControlRight.controlRightY;
        }
        if (modeNumber == 2)
        {
            rigidbody.AddRelativeTorque(Vector3.forward * velAir * 0.8f * rollSens * -DragControlRight.controlRightX);
            rigidbody.AddRelativeTorque(Vector3.left * velAir * 1.6f * pitchSens * -DragControlRight.controlRightY);
            rigidbody.AddRelativeTorque(Vector3.up * velAir * 5f * yawSens * DragControlLeft.controlLeftX);
            throttle = DragControlLeft.controlLeftY;
        }
        // Rotor parts spin 55 degrees per physics step. The angles are copied, changed and written
        // back because Vector3 is a struct returned by value.
        var rotorAngles = rotor.transform.localEulerAngles;
        rotorAngles.z += 55;
        rotor.transform.localEulerAngles = rotorAngles;
        var bladesAngles = rotorblades.transform.localEulerAngles;
        bladesAngles.y -= 55;
        rotorblades.transform.localEulerAngles = bladesAngles;
        var tailAngles = tailrotor.transform.localEulerAngles;
        tailAngles.x -= 55;
        tailrotor.transform.localEulerAngles = tailAngles;
        // A fixed downward force in world space works against lift along the body's own up axis.
        // That lift is airspeed times 10 plus throttle times 6000. When level and at rest, these
        // forces cancel at a throttle of about 33.
        rigidbody.AddForce(Vector3.down * 200000);
        rigidbody.AddRelativeForce(new Vector3(0, velAir * 10, 0));
        rigidbody.AddRelativeForce(Vector3.up * throttle * 6000);
    }

    /// <summary>
    /// flying is false while in contact with anything and becomes true once contact ends.
    /// </summary>
    public virtual void OnCollisionEnter()
    {
        flying = false;
    }

    public virtual void OnCollisionStay()
    {
        flying = false;
    }

    public virtual void OnCollisionExit()
    {
        flying = true;
    }
}

/*
 * Turns the camera toward a target each frame after other updates have run, and narrows its field
 * of view as the horizontal distance to the target grows.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAtClose : MonoBehaviour {
    public Transform target;
    public float damping;
    public bool smooth;
    public double diffX;
    public double diffZ;
    public int dist;
    public SmoothLookAtClose() {
        damping = 6f;
        smooth = true;
        dist = 10;
    }
    public void LateUpdate() {
        if (target) {
            if (smooth) {
                Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
                // The blend factor is a fraction of the remaining angle per frame; at 60 frames
                // per second with damping 6 it is 0.1, so the turn slows as it nears the target.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            } else transform.LookAt(target);
            diffX = target.position.x - transform.position.x;
            diffZ = target.position.z - transform.position.z;
            dist = (int)Mathf.Sqrt((float)(diffX * diffX + diffZ * diffZ));
            // Distance is horizontal only and truncated to int. The check avoids division by zero,
            // and 100 / 30 gives 3.33.
            if (dist > 0) camera.fieldOfView = 100f / dist;
        }
    }
    public void Start() {
        // Freezing rotation stops physics from turning the object against this script.
        if (rigidbody) rigidbody.freezeRotation = true;
    }
}

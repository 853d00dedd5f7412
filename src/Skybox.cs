/*
 * Applies one of three saved light presets at start: a skybox material, a fixed position and
 * rotation for this object, and an intensity for its Light component, which the legacy light
 * property requires.
 */
using UnityEngine;

[System.Serializable]
public class Skybox : MonoBehaviour {
    public int lightNumber;
    public Material desertMat;
    public Material middayMat;
    public Material nosunMat;
    public void Start() {
        lightNumber = PlayerPrefs.GetInt("LightNumber");
        // GetInt returns 0 for a key that was never saved, so an unset preference falls back to
        // preset 1; values outside 1 to 3 change nothing.
        if (lightNumber == 0) lightNumber = 1;
        if (lightNumber == 1) {
            RenderSettings.skybox = desertMat;
            transform.position = new Vector3(61f, 10f, -824f);
            // Quaternion is a struct, so the copy is edited and then written back.
            Quaternion rotation = transform.rotation;
            rotation.eulerAngles = new Vector3(20.5f, 216.2f, 328.13f);
            transform.rotation = rotation;
            light.intensity = 0.8f;
        }
        if (lightNumber == 2) {
            RenderSettings.skybox = middayMat;
            transform.position = new Vector3(61f, 10f, -824f);
            Quaternion rotation = transform.rotation;
            rotation.eulerAngles = new Vector3(55.37f, 289.0483f, 287.0984f);
            transform.rotation = rotation;
            light.intensity = 0.7f;
        }
        if (lightNumber == 3) {
            RenderSettings.skybox = nosunMat;
            transform.position = new Vector3(61f, 10f, -824f);
            Quaternion rotation = transform.rotation;
            rotation.eulerAngles = new Vector3(66.06f, 180f, 180f);
            transform.rotation = rotation;
            light.intensity = 0.5f;
        }
    }
}

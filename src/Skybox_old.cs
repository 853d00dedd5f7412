/*
 * Applies one of three saved light presets at start by moving three skybox objects vertically
 * instead of swapping materials: the chosen one sits at local y -14500 and the other two at
 * -35000. This object gets a fixed position, a rotation and a Light intensity. Each preset sets
 * all three heights, so the result does not depend on where the objects started.
 */
using UnityEngine;

[System.Serializable]
public class Skybox_old : MonoBehaviour {
    public int lightNumber;
    public GameObject sbDesert;
    public GameObject sbMidday;
    public GameObject sbNoSun;
    public void Start() {
        lightNumber = PlayerPrefs.GetInt("LightNumber");
        // An unsaved preference reads as 0 and becomes preset 1; values outside 1 to 3 leave every
        // object as it was placed in the scene.
        if (lightNumber == 0) lightNumber = 1;
        Vector3 position;
        Quaternion rotation;
        if (lightNumber == 1) {
            // Vector3 is a struct, so only y of the copy is changed and then assigned back, which
            // keeps each object's x and z.
            position = sbDesert.transform.localPosition;
            position.y = -14500f;
            sbDesert.transform.localPosition = position;
            position = sbMidday.transform.localPosition;
            position.y = -35000f;
            sbMidday.transform.localPosition = position;
            position = sbNoSun.transform.localPosition;
            position.y = -35000f;
            sbNoSun.transform.localPosition = position;
            transform.position = new Vector3(61f, 10f, -824f);
            rotation = transform.rotation;
            rotation.eulerAngles = new Vector3(20.5f, 216.2f, 328.13f);
            transform.rotation = rotation;
            light.intensity = 0.8f;
        }
        if (lightNumber == 2) {
            position = sbDesert.transform.localPosition;
            position.y = -35000f;
            sbDesert.transform.localPosition = position;
            position = sbMidday.transform.localPosition;
            position.y = -14500f;
            sbMidday.transform.localPosition = position;
            position = sbNoSun.transform.localPosition;
            position.y = -35000f;
            sbNoSun.transform.localPosition = position;
            transform.position = new Vector3(61f, 10f, -824f);
            rotation = transform.rotation;
            // This midday rotation differs from the one set by the material-based Skybox class.
            rotation.eulerAngles = new Vector3(47.84818f, 220f, 11.04f);
            transform.rotation = rotation;
            light.intensity = 0.7f;
        }
        if (lightNumber == 3) {
            position = sbDesert.transform.localPosition;
            position.y = -35000f;
            sbDesert.transform.localPosition = position;
            position = sbMidday.transform.localPosition;
            position.y = -35000f;
            sbMidday.transform.localPosition = position;
            position = sbNoSun.transform.localPosition;
            position.y = -14500f;
            sbNoSun.transform.localPosition = position;
            transform.position = new Vector3(61f, 10f, -824f);
            rotation = transform.rotation;
            rotation.eulerAngles = new Vector3(66.06f, 180f, 180f);
            transform.rotation = rotation;
            light.intensity = 0.5f;
        }
    }
}

/*
 * Runs the aircraft selection menu. Above the bottom fifth, the screen is split into three
 * vertical thirds, and the cursor's third picks apache, iroquois or blackhawk, setting the static
 * levelNo to 1, 2 or 3. The picked model turns one degree per frame about y, and only its
 * spotlight is lit. Start also stores the settings that Iroquois reads.
 */
using UnityEngine;
using System;

[Serializable]
public class MenuIroquois : MonoBehaviour {

	public GameObject apache;
	public GameObject iroquois;
	public GameObject blackhawk;
	public bool rotatinga = false;
	public bool rotatingm = false;
	public bool rotatingf = false;

	public GameObject spotlighta;
	public GameObject spotlightm;
	public GameObject spotlightf;

	public float width;
	public float buttonArea;
	public static int levelNo;
	public int firstTime = 0;
	public GUIText myGui;

	void Start () {
	firstTime = PlayerPrefs.GetInt("FirstTime");
	// FirstTime is 0 only before these defaults are saved. Roll, Pitch and Yaw of 50 and a
	// PhysicsSpeed of 80 give a sensitivity and time scale of 1 in flight.
	if (firstTime == 0){
	PlayerPrefs.SetInt("Roll", 50);
	PlayerPrefs.SetInt("Pitch", 50);
	PlayerPrefs.SetInt("Yaw", 50);
	PlayerPrefs.SetInt("FirstTime", 1);
	PlayerPrefs.SetInt("PhysicsSpeed", 80);
	PlayerPrefs.SetInt("ModeNumber", 2);
	}

	// Repairs zero values, which would leave no stick mode active or set the time scale to 0.
	if (PlayerPrefs.GetInt("ModeNumber") == 0){
		PlayerPrefs.SetInt("ModeNumber", 2);
	}

	if (PlayerPrefs.GetInt("PhysicsSpeed") == 0){
		PlayerPrefs.SetInt("PhysicsSpeed", 80);
	}

	levelNo = 2;
	rotatingm = true;

	spotlighta.light.intensity = 0;
	spotlightf.light.intensity = 0;
	spotlightm.light.intensity = 2;

	width = Screen.width;
	// Integer division: on a 1000-pixel-tall screen, only a cursor y above 200 can select.
	buttonArea = Screen.height/5;

}

void Update () {

	if (rotatinga == true){
	apache.transform.Rotate(new Vector3(0,1,0));
	spotlighta.light.intensity = 2;
	spotlightm.light.intensity = 0;
	spotlightf.light.intensity = 0;
	}

	// Selection follows the cursor without a click. Because each rotation check runs before its
	// selection test, a new pick starts turning on the next frame.
	if ((Input.mousePosition.x > 0)&&(Input.mousePosition.x < width*0.33f)&&(Input.mousePosition.y > buttonArea)){
	levelNo = 1;
	rotatinga = true;
	rotatingm = false;
	rotatingf = false;
	}



	if (rotatingm == true){
	iroquois.transform.Rotate(new Vector3(0,1,0));
	spotlightm.light.intensity = 2;
	spotlighta.light.intensity = 0;
	spotlightf.light.intensity = 0;
	}

	if ((Input.mousePosition.x > width*0.33f)&&(Input.mousePosition.x < width*0.66f)&&(Input.mousePosition.y > buttonArea)){
	levelNo = 2;
	rotatingm = true;
	rotatinga = false;
	rotatingf = false;
	}

	if (rotatingf == true){
	blackhawk.transform.Rotate(new Vector3(0,1,0));
	spotlightf.light.intensity = 2;
	spotlightm.light.intensity = 0;
	spotlighta.light.intensity = 0;
	}

	if ((Input.mousePosition.x > width*0.66f)&&(Input.mousePosition.x < width)&&(Input.mousePosition.y > buttonArea)){
	levelNo = 3;
	rotatingf = true;
	rotatinga = false;
	rotatingm = false;
	}



	if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
			}

}
}

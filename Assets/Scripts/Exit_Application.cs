using UnityEngine;

public class Exit_Application : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Escape maps to the Android Back key; other platforms ignore it.
		if (Input.GetKey(KeyCode.Escape) && Application.platform == RuntimePlatform.Android) {
			Application.Quit();
		}
	}
}

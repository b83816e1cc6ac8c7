/*
 * Makes sure a fixed picture folder on external storage exists when this object wakes.
 */
using UnityEngine;
using System.IO;

public class Folder : MonoBehaviour {

	// Use this for initialization
	public void Awake () {
		string folder = "/mnt/sdcard/DCIM/Augmented Reality/Quaderix Lifestyle/";
		if (!Directory.Exists(folder)) {
			Directory.CreateDirectory(folder);
		}
	}
}

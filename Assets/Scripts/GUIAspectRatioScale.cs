using UnityEngine;

// **************************************************************************************************//
// Attatch this script to a GUITexture object, and it will auto scale to that object
// **************************************************************************************************//

public class GUIAspectRatioScale : MonoBehaviour {

	public Vector2 scaleOnRatio1 = new Vector2(0.1f, 0.1f);

	private Transform myTrans;
	private float widthHeightRatio;
	
	void Start () {
		myTrans = transform;

		SetScale();
	}
	
	/// <summary>
	/// Runs only from Start, so later resolution or orientation changes are not reapplied.
	/// </summary>
	void SetScale () {
		// Example: 1920x1080 gives 1.78, so y scale 0.1 becomes 0.178, keeping the texture square
		// on screen.
		widthHeightRatio = (float)Screen.width / Screen.height;
		
		//This sets the scale based on original aspect ratio of texture compared to width to height ratio of screen
		myTrans.localScale = new Vector3(scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1.0f);
	}
}

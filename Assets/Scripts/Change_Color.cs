/*
 * Lets the first touch on any of eight on-screen swatches swap this object's material texture to
 * the matching colour texture. Awake clears the current texture once, and each frame Update
 * hit-tests every swatch against the touch.
 */
using UnityEngine;

public class Change_Color : MonoBehaviour {

public GUITexture Brown;
public GUITexture Gray;
public GUITexture Pink;
public GUITexture Black;
public GUITexture Yellow;
public GUITexture Green;
public GUITexture Blue;
public GUITexture White;
public Texture2D Brown_Color;
public Texture2D Gray_Color;
public Texture2D Pink_Color;
public Texture2D Black_Color;
public Texture2D Yellow_Color;
public Texture2D Green_Color;
public Texture2D Blue_Color;
public Texture2D White_Color;


	void Awake () {
		// Reading renderer.material gives this renderer its own material instance, so the texture
		// destroyed here is the one that instance holds when the scene starts.
		Destroy(renderer.material.mainTexture);
	}
	
	// Update is called once per frame
	void Update () {
		// Only touch 0 is tested, and in any phase, so a finger held on a swatch reassigns its
		// texture every frame.
		if (Input.touchCount == 0) {
			return;
		}
		// The eight checks are independent rather than else-if, so if swatches overlap the last
		// match wins, with White checked last.
		if (Brown.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Brown_Color;
		}
		if (Gray.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Gray_Color;
		}
		if (Pink.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Pink_Color;
		}
		if (Black.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Black_Color;
		}
		if (Yellow.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Yellow_Color;
		}
		if (Green.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Green_Color;
		}
		if (Blue.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=Blue_Color;
		}
		if (White.HitTest(Input.GetTouch(0).position)) {
			renderer.material.mainTexture=White_Color;
		}
	}

}

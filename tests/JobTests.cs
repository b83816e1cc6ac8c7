/*
 * Tests each app script through the engine's own path: AddComponent sends Awake at once,
 * Player.Frame sends Start and then Update, and each test sets Input, Screen and
 * Application.platform or captures Console output. The engine keeps its scene, input, screen and
 * platform in static fields, so the constructor ends the previous scene before each test. The
 * helpers build touches, redirect printed text and compare vectors.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, running the real scripts through AddComponent and the frame step. The engine's
/// state is static, so all are in this one class, which xunit runs one test at a time, each from a
/// fresh scene.
/// </summary>
public class JobTests {

	/// <summary>
	/// NewScene marks the previous scene's objects destroyed, empties the scene, touches and keys,
	/// and resets the screen to 1920x1080 on LinuxPlayer; every pixel number below assumes that
	/// size.
	/// </summary>
	public JobTests () {
		Player.NewScene();
	}

	static void Frame (params Touch[] touches) {
		Input.touches = touches;
		Player.Frame();
	}

	static Touch At (float x, float y, TouchPhase phase) {
		return new Touch(new Vector2(x, y), phase);
	}

	/// <summary>
	/// Console.SetOut is never restored here, so the writer holds everything printed after this
	/// call, until the next test replaces it.
	/// </summary>
	static StringWriter Printed () {
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		return printed;
	}

	/// <summary>
	/// ToString rounds each coordinate to two decimals, so float differences under about 0.005
	/// still compare equal.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) {
		Assert.Equal(expected.ToString(), actual.ToString());
	}

	[Fact]
	public void Change_Color_sets_the_texture_of_the_touched_button () {
		GameObject product = new GameObject("Product");
		Texture2D starting = new Texture2D();
		Material material = product.AddComponent<Renderer>().material;
		material.mainTexture = starting;
		Change_Color change = product.AddComponent<Change_Color>();
		// Object's == counts a destroyed object as null, so this checks that adding Change_Color
		// destroyed the starting texture, while a later assert shows it is still the material's
		// mainTexture.
		Assert.True(starting == null);
		// A row of buttons along the middle of the screen, White on top of Blue.
		string[] colours = { "Brown", "Gray", "Pink", "Black", "Yellow", "Green", "Blue", "White" };
		for (int i = 0; i < colours.Length; i++) {
			GameObject button = new GameObject(colours[i]);
			// Math.Min puts White (i = 7) at x 0.7 with Blue (i = 6); with scale 0.1, each button
			// covers ±0.05 of the viewport around its centre.
			button.transform.position = new Vector3(0.1f * Math.Min(i + 1, 7), 0.5f, 0);
			button.transform.localScale = new Vector3(0.1f, 0.1f, 1);
			typeof(Change_Color).GetField(colours[i]).SetValue(change, button.AddComponent<GUITexture>());
			typeof(Change_Color).GetField(colours[i] + "_Color").SetValue(change, new Texture2D { name = colours[i] });
		}
		Frame();
		Assert.Same(starting, material.mainTexture);
		for (int i = 0; i < 6; i++) {
			// Pixel 192 * (i + 1) over width 1920 is viewport 0.1 * (i + 1), the centre of button
			// i, so each frame hits one of Brown to Green.
			Frame(At(192 * (i + 1), 540, TouchPhase.Began));
			Assert.Equal(colours[i], material.mainTexture.name);
		}
		// Both Blue and White contain viewport x 0.7; the test expects White to win.
		Frame(At(192 * 7, 540, TouchPhase.Began));
		Assert.Equal("White", material.mainTexture.name);
		// (10, 10) is viewport (0.005, 0.009), outside every button, so the texture must stay as
		// it was.
		Frame(At(10, 10, TouchPhase.Began));
		Assert.Equal("White", material.mainTexture.name);
	}

	[Fact]
	public void Common_Buttons_swaps_the_main_and_description_icons () {
		// Every main icon starts inactive, so the first mainShown check needs Common_Buttons'
		// Start or Update to activate them all and hide both description icons.
		Common_Buttons buttons = new GameObject("Buttons").AddComponent<Common_Buttons>();
		string[] names = { "Icon_Close", "Icon_Share", "Icon_Play", "Icon_Capture", "Icon_Description", "Icon_Shop", "Icon_Reset", "Icon_Menu", "Product", "Background" };
		GameObject[] main = names.Select(name => new GameObject(name)).ToArray();
		for (int i = 0; i < names.Length; i++) {
			main[i].SetActive(false);
			typeof(Common_Buttons).GetField(names[i]).SetValue(buttons, main[i]);
		}
		buttons.Icons = new[] { new GameObject("Text"), new GameObject("Picture") };
		Action<bool> mainShown = shown => {
			Player.Frame();
			Assert.All(main, icon => Assert.Equal(shown, icon.activeSelf));
			Assert.All(buttons.Icons, icon => Assert.Equal(!shown, icon.activeSelf));
		};
		mainShown(true);
		buttons.On_Description();
		mainShown(false);
		buttons.On_Close();
		mainShown(true);
	}

	[Fact]
	public void Drag_moves_a_Draggable_box_with_one_finger () {
		// The camera sits at the origin looking along +z; at 1920x1080 and a 60 degree view, one
		// world unit at depth 1 is 540 / tan 30 ≈ 935.3 pixels, so pixel x 1000 meets depth 10 at
		// x ≈ 0.43, inside the box's ±0.5.
		GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
		Camera lens = camera.AddComponent<Camera>();
		camera.AddComponent<Drag>();
		GameObject box = new GameObject("Box") { tag = "Draggable" };
		box.AddComponent<Collider>();
		box.transform.position = new Vector3(0, 0, 10);
		GameObject untagged = new GameObject("Untagged");
		untagged.AddComponent<Collider>();
		untagged.transform.position = new Vector3(3, 0, 10);

		// The grab point, right of the box's centre, stays under the finger at depth 10.
		Frame(At(1000, 540, TouchPhase.Began));
		Frame(At(1100, 640, TouchPhase.Moved));
		Vector3 moved = box.transform.position;
		Near(new Vector3(0, 0, 10) + lens.ScreenToWorldPoint(new Vector3(1100, 640, 10)) - lens.ScreenToWorldPoint(new Vector3(1000, 540, 10)), moved);
		// After Ended, a Moved touch without a new Began must leave the box where it is.
		Frame(At(1100, 640, TouchPhase.Ended));
		Frame(At(1200, 640, TouchPhase.Moved));
		Near(moved, box.transform.position);

		// x 1240 is over the untagged box's centre at depth 10.
		Frame(At(1240, 540, TouchPhase.Began));
		Frame(At(1340, 540, TouchPhase.Moved));
		Near(new Vector3(3, 0, 10), untagged.transform.position);

		// The box now sits at about (1.07, 1.07, 10), so pixel (1100, 640) grabs it again; the
		// test expects a second finger to end the drag, so the next one-finger move changes
		// nothing.
		Frame(At(1100, 640, TouchPhase.Began));
		Frame(At(1100, 640, TouchPhase.Moved), At(500, 500, TouchPhase.Began));
		Frame(At(1300, 640, TouchPhase.Moved));
		Near(moved, box.transform.position);
	}

	[Fact]
	public void Exit_Application_quits_on_the_Android_Back_key () {
		// Escape is held, but only once the platform is Android does a frame print Quit.
		new GameObject("Camera").AddComponent<Exit_Application>();
		Input.keysHeld.Add(KeyCode.Escape);
		StringWriter printed = Printed();
		Player.Frame();
		Assert.Equal("", printed.ToString());
		Application.platform = RuntimePlatform.Android;
		Player.Frame();
		Assert.Equal("Quit", printed.ToString().Trim());
	}

	[Fact]
	public void Folder_makes_the_photo_folder () {
		string folder = "/mnt/sdcard/DCIM/Augmented Reality/Quaderix Lifestyle/";
		// Only an empty folder is removed, so Folder's Awake must create it; the second Awake
		// checks that an existing folder is accepted.
		if (Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any()) {
			Directory.Delete(folder);
		}
		Folder maker = new GameObject("Camera").AddComponent<Folder>();
		Assert.True(Directory.Exists(folder));
		maker.Awake();
		Assert.True(Directory.Exists(folder));
	}

	[Fact]
	public void GUIAspectRatioScale_scales_by_the_screen_ratio () {
		GameObject button = new GameObject("Button");
		button.AddComponent<GUIAspectRatioScale>();
		// 0.178 is 0.1 × 1920 / 1080 ≈ 0.1778, which prints as 0.18, like the expected value.
		Player.Frame();
		Near(new Vector3(0.1f, 0.178f, 1), button.transform.localScale);
	}

	[Fact]
	public void Instruction_Behaviour_continues_to_the_menu () {
		Instruction_Behaviour instruction = new GameObject("Instruction").AddComponent<Instruction_Behaviour>();
		StringWriter printed = Printed();
		instruction.OnContinue();
		Assert.Equal("Menu_Check", printed.ToString().Trim());
		// Object's == treats a destroyed object as null, so this checks that continuing ended the
		// instruction's own GameObject.
		Assert.True(instruction.gameObject == null);
	}

	[Fact]
	public void Video_Link_opens_the_product_pages () {
		Video_Link links = new GameObject("Links").AddComponent<Video_Link>();
		StringWriter printed = Printed();
		links.Buy_Sunglass();
		links.Video_Sunglass();
		// Application.OpenURL only prints, so the two addresses show up one per line.
		Assert.Equal("http://shop.example/hd-vision-sun-glass.html\nhttps://www.youtube.com/watch?v=yL_z0IIDYq8\n", printed.ToString());
	}

	[Fact]
	public void CallNative_saves_a_picture_to_the_camera_roll_on_iPhone () {
		// A fresh name keeps each run's file apart; the test expects 0 and no copy on LinuxPlayer,
		// 1 and a byte-identical copy in CameraRoll on IPhonePlayer, and 0 for a missing file.
		string name = Guid.NewGuid() + ".png";
		string picture = Path.Combine(Path.GetTempPath(), name);
		File.WriteAllBytes(picture, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
		Assert.Equal(0, CallNative.SaveImageToCameraRoll(picture));
		Assert.False(File.Exists("CameraRoll/" + name));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Equal(1, CallNative.SaveImageToCameraRoll(picture));
		Assert.Equal(File.ReadAllBytes(picture), File.ReadAllBytes("CameraRoll/" + name));
		Assert.Equal(0, CallNative.SaveImageToCameraRoll(picture + ".missing"));
	}
}

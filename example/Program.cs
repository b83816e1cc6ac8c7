// The start: plays the Unity player's part for the app's product screen, through the stand-in in
// stubs/UnityEngine, feeding the scripts frame by frame as a phone would, and prints what they did.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The camera's "MainCamera" tag lets Camera.main find it; AddComponent sends Awake as each script
// is added, so Folder's Awake has already run when the folder check prints.
GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
camera.AddComponent<Camera>();
camera.AddComponent<Drag>();
camera.AddComponent<Exit_Application>();
camera.AddComponent<Folder>();
Console.WriteLine("Photo folder exists: " + Directory.Exists("/mnt/sdcard/DCIM/Augmented Reality/Quaderix Lifestyle/"));

// At depth 10 with the default unit scale, a Collider and the "Draggable" tag, the product is a
// box that camera raycasts can reach.
GameObject product = new GameObject("Product") { tag = "Draggable" };
product.transform.position = new Vector3(0, 0, 10);
product.AddComponent<Collider>();
Material material = product.AddComponent<Renderer>().material;
material.mainTexture = new Texture2D { name = "Starting texture" };
Change_Color change = product.AddComponent<Change_Color>();
// Each colour names two public fields of Change_Color, the button and its texture (colour +
// "_Color"), set by reflection; GetField returns null for a name that isn't a public field, and
// SetValue on it throws.
string[] colours = { "Brown", "Gray", "Pink", "Black", "Yellow", "Green", "Blue", "White" };
for (int i = 0; i < colours.Length; i++) {
	GameObject button = new GameObject(colours[i] + " button");
	button.transform.position = new Vector3(0.1f * (i + 1), 0.1f, 0);
	typeof(Change_Color).GetField(colours[i]).SetValue(change, button.AddComponent<GUITexture>());
	button.AddComponent<GUIAspectRatioScale>().scaleOnRatio1 = new Vector2(0.08f, 0.08f);
	typeof(Change_Color).GetField(colours[i] + "_Color").SetValue(change, new Texture2D { name = colours[i] });
}

GameObject screen = new GameObject("Screen");
Common_Buttons buttons = screen.AddComponent<Common_Buttons>();
string[] names = { "Icon_Close", "Icon_Share", "Icon_Play", "Icon_Capture", "Icon_Description", "Icon_Shop", "Icon_Reset", "Icon_Menu", "Background" };
// Appending the product fills the "Product" field with the object the colour and drag steps use,
// and lets ShowIcons report it too.
GameObject[] icons = names.Select(name => new GameObject(name)).Append(product).ToArray();
foreach (GameObject icon in icons) {
	typeof(Common_Buttons).GetField(icon.name).SetValue(buttons, icon);
}
buttons.Icons = new[] { new GameObject("Description_Text"), new GameObject("Description_Picture") };
Video_Link links = screen.AddComponent<Video_Link>();
Instruction_Behaviour instruction = screen.AddComponent<Instruction_Behaviour>();

// Touches stay set until the next call, so a Frame with none passed clears them; Start runs only
// once for each behaviour on an active object.
void Frame (string step, params Touch[] touches) {
	Console.WriteLine("-- " + step);
	Input.touches = touches;
	Player.Frame();
}
void ShowIcons () {
	Console.WriteLine("Active: " + string.Join(", ", icons.Concat(buttons.Icons).Where(icon => icon.activeSelf).Select(icon => icon.name)));
}

Frame("First frame");
ShowIcons();
// Viewport (0.5, 0.1) is the Yellow button's centre.
Frame("Touch on the Yellow button", new Touch(new Vector2(0.5f * Screen.width, 0.1f * Screen.height), TouchPhase.Began));
Console.WriteLine("Product colour: " + material.mainTexture.name);
// One world unit at depth 1 is about 935.3 pixels, so 20 pixels right of centre meets depth 10 at
// x ≈ 0.21, inside the product's box.
Frame("Drag the product: finger down", new Touch(new Vector2(980, 540), TouchPhase.Began));
// At depth 10, a move of 200 and 100 pixels is about 2.14 and 1.07 world units.
Frame("Finger moved", new Touch(new Vector2(1180, 640), TouchPhase.Moved));
Frame("Finger up", new Touch(new Vector2(1180, 640), TouchPhase.Ended));
Console.WriteLine("Product stands at " + product.transform.position);
// These handlers are called directly, and the frame after each lets Update run before the icons
// are listed.
buttons.On_Description();
Frame("On_Description");
ShowIcons();
buttons.On_Close();
Frame("On_Close");
ShowIcons();
Console.WriteLine("-- Buy_Sunglass and Video_Sunglass");
links.Buy_Sunglass();
links.Video_Sunglass();
Console.WriteLine("-- Save a picture on IPhonePlayer");
string picture = Path.Combine(Path.GetTempPath(), "Picture.png");
File.WriteAllBytes(picture, new byte[] { 137, 80, 78, 71 });
// Platform and held keys are static and stay set, so each is put back after its step.
Application.platform = RuntimePlatform.IPhonePlayer;
Console.WriteLine("SaveImageToCameraRoll: " + CallNative.SaveImageToCameraRoll(picture));
Console.WriteLine("Saved picture exists: " + File.Exists("CameraRoll/Picture.png"));
Application.platform = RuntimePlatform.Android;
Input.keysHeld.Add(KeyCode.Escape);
Frame("Back key on Android");
Input.keysHeld.Clear();
Console.WriteLine("-- OnContinue");
// Object's == counts a destroyed object as null, so the next line shows whether continuing ended
// the scene.
instruction.OnContinue();
Console.WriteLine("Product still in the scene: " + (product != null));

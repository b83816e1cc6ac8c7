/*
 * Switches between a main view and a description view by toggling two groups of scene objects.
 * On_Description and On_Close only flip two flags. Update reads those flags every frame and sets
 * the fixed icons, product and background active in one view and the Icons array active in the
 * other.
 */
using UnityEngine;

public class Common_Buttons : MonoBehaviour {

public GameObject Icon_Close;
public GameObject Icon_Share;
public GameObject Icon_Play;
public GameObject Icon_Capture;
public GameObject Icon_Description;
public GameObject Icon_Shop;
public GameObject Icon_Reset;
public GameObject Icon_Menu;
public GameObject Product;
public GameObject Background;
public GameObject[] Icons;
/// <summary>
/// The two flags are always set as opposites, so exactly one view is shown at a time.
/// </summary>
private bool Icons_Condition;
private bool Description_Condition;

	// Use this for initialization
	public void Start () {
		Icons_Condition=true;
		Description_Condition=false;
	}

	public void On_Description () {
		Icons_Condition=false;
		Description_Condition=true;
	}

	public void On_Close () {
		Icons_Condition=true;
		Description_Condition=false;
	}
	
	// Update is called once per frame
	void Update () {
		// The active state is re-applied every frame, so anything else that toggles these objects
		// is overridden on the next frame.
		if(Icons_Condition){
			Icon_Close.SetActive(true);
			Icon_Share.SetActive(true);
			Icon_Play.SetActive(true);
			Icon_Capture.SetActive(true);
			Icon_Description.SetActive(true);
			Icon_Shop.SetActive(true);
			Icon_Reset.SetActive(true);
			Icon_Menu.SetActive(true);
			Product.SetActive(true);
			Background.SetActive(true);
		}
		else if(!Icons_Condition){
			Icon_Close.SetActive(false);
			Icon_Share.SetActive(false);
			Icon_Play.SetActive(false);
			Icon_Capture.SetActive(false);
			Icon_Description.SetActive(false);
			Icon_Shop.SetActive(false);
			Icon_Reset.SetActive(false);
			Icon_Menu.SetActive(false);
			Product.SetActive(false);
			Background.SetActive(false);
		}
		if(Description_Condition){
			// An empty Icons array makes both loops do nothing; every element must be assigned, or
			// SetActive fails on the missing entry.
			for (int x=0; x < Icons.Length; x++) {
				Icons[x].SetActive(true);
			}
		}
		else if(!Description_Condition){
			for (int x=0; x < Icons.Length; x++) {
				Icons[x].SetActive(false);
			}
		}
	}

}

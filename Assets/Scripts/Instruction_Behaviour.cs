/*
 * A continue action that loads the scene named Menu_Check.
 */
using UnityEngine;

public class Instruction_Behaviour : MonoBehaviour {

public void OnContinue (){
		Application.LoadLevel("Menu_Check");
	}
}

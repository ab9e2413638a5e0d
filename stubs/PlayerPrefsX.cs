// Small working replacement for the outside PlayerPrefsX helper: bools stored as 1 or 0 through PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX {

	public static void  SetBool (string name, bool value){
		PlayerPrefs.SetInt (name, value ? 1 : 0);
	}
}

// The start: does the host's part for the game scene and no more. It puts the level and mode into
// GameManager as the menu scene would, loads a stand-in game scene, runs frames and delivers the
// button messages read from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Example {

	static readonly string[] dialogs = { "PauseDialog", "LevelCompleteDialog", "GameOverDialog", "GameCompleteDialog" };
	// The game scene's objects by name, inactive ones too.
	public static Dictionary<string, GameObject> objects;

	static GameObject Add (string name){
		return objects [name] = new GameObject (name);
	}

	/// <summary>Loads the game scene (scene 2) and runs its first frame, which starts GameController.</summary>
	public static GameObject LoadScene (){
		Application.LoadLevel (2);
		objects = new Dictionary<string, GameObject> ();
		Add ("Bus").AddComponent<ArrowHandler> ();
		Add ("Camera").AddComponent<Camera> ();
		Add ("PauseBtn").AddComponent<MeshRenderer> ();
		Add ("BgMission").AddComponent<tk2dSprite> ().Collection = new tk2dSpriteCollectionData { spriteNames = new string[] { "Lvl1", "Lvl2", "Lvl3", "Lvl4", "Lvl5", "Lvl6", "Lvl7", "Lvl8" } };
		foreach (string name in new string[] { "MyArrow", "BusSpeed", "RCCMainCamera", "tk2dCamera", "TimerBg" }) Add (name);
		for (int i = 1; i <= 8; i++) Add ("Level" + i);
		for (int i = 1; i <= 7; i++) Add ("CameraLevel" + i);
		for (int i = 0; i <= 13; i++) Add (i == 0 ? "Girl" : "Girl (" + i + ")").AddComponent<Animation> ();
		for (int i = 0; i <= 12; i++) Add (i == 0 ? "Boy" : "Boy (" + i + ")").AddComponent<Animation> ();
		Add ("pump").AddComponent<Animation> ();
		// Off screen, where GameController's tweens take them back to.
		Add ("CurrentMission").transform.localPosition = new Vector3 (-15f, 0f, 38.97f);
		foreach (string name in dialogs) Add (name).transform.localPosition = new Vector3 (10f, 0f, 0f);
		GameObject controller = Add ("GameController");
		controller.AddComponent<GameController> ();
		Engine.Run (Engine.frameLength);
		return controller;
	}

	static string OnOff (bool on){
		return on ? "on" : "off";
	}

	static string X (string name){
		return objects [name].transform.localPosition.x.ToString ("0.##", CultureInfo.InvariantCulture);
	}

	/// <summary>One line of what a player would see.</summary>
	static string Show (){
		GameManager game = GameManager.Instance;
		string line = "level " + game.i_CurrentLevel + " mode " + game.i_GameMode + " | clock " + (int)game.f_Munites + ":" + ((int)game.f_Seconds).ToString ("00")
			+ " | timeScale " + Time.timeScale.ToString (CultureInfo.InvariantCulture) + " audio " + (AudioListener.pause ? "paused" : "on") + " | shown";
		for (int i = 1; i <= 8; i++) if (objects ["Level" + i].activeSelf) line += " Level" + i;
		tk2dSprite sprite = objects ["BgMission"].GetComponent<tk2dSprite> ();
		line += " | sprite " + (sprite.spriteId < 0 ? "none" : sprite.Collection.spriteNames [sprite.spriteId]) + " | x mission " + X ("CurrentMission");
		foreach (string name in dialogs) line += " " + name + " " + X (name);
		line += " | input " + OnOff (objects ["Bus"].GetComponent<ArrowHandler> ().enabled) + " hud " + OnOff (objects ["Camera"].GetComponent<Camera> ().enabled)
			+ " pausebtn " + OnOff (objects ["PauseBtn"].GetComponent<MeshRenderer> ().enabled) + " tk2d " + OnOff (objects ["tk2dCamera"].activeSelf)
			+ " main " + OnOff (objects ["RCCMainCamera"].activeSelf) + " levelcam";
		for (int i = 1; i <= 7; i++) if (objects ["CameraLevel" + i].activeSelf) line += " " + i;
		line += " | arrow " + OnOff (objects ["MyArrow"].activeSelf) + " timer " + OnOff (objects ["TimerBg"].activeSelf) + " | prefs";
		for (int i = 1; i <= 9; i++){
			int locked = PlayerPrefs.GetInt ("LEVEL_" + i + "_LOCKED", -1);
			if (locked >= 0) line += " LEVEL_" + i + "_LOCKED=" + locked;
		}
		return line;
	}

	static void  Main (string[] args){
		if (args.Length < 2){
			Console.WriteLine ("usage: dotnet run --project example -- LEVEL MODE");
			return;
		}
		GameManager.Instance.i_CurrentLevel = int.Parse (args [0]);
		GameManager.Instance.i_GameMode = int.Parse (args [1]);
		LoadScene ();
		Console.WriteLine (Show ());
		string command;
		while ((command = Console.ReadLine ()) != null){
			string[] words = command.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (words [0] == "wait") Engine.Run (float.Parse (words [1], CultureInfo.InvariantCulture));
			else if (words [0] == "gameover") GameManager.Instance.b_IsGameOver = true;
			else {
				try {
					objects ["GameController"].SendMessage (words [0]);
				}
				catch (Exception e){
					Console.WriteLine (e.GetBaseException ().Message);
				}
			}
			// A load asked for has emptied the scene.
			if (GameObject.Find ("GameController") == null){
				if (Application.loadedLevel != 2){
					Console.WriteLine ("scene " + Application.loadedLevel + ", the menu, is not in this project");
					return;
				}
				LoadScene ();
			}
			Console.WriteLine (Show ());
		}
	}
}

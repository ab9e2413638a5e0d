/*
 * Runs the scene flow of a timed bus level from its start to the win, loss and pause dialogs.
 * Start caches the scene objects into the GameManager singleton and hides every level, then either
 * slides in a mission panel (mode 1) or enables free driving at once. DisableDialog starts the
 * per-level countdown, and a finished level runs ShowAnimation, then DialogTimer, then the
 * completion dialog, which unlocks the next level in PlayerPrefsX. Each dialog slides in with
 * iTween and freezes time through its oncomplete callback; the button handlers undo this with
 * DisableTimeScale. Update polls GameManager's game-over flag set by other scripts.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Cleared whenever DisableDialog runs; nothing in this class reads it.
	/// </summary>
	private bool andHandBrake;
	/// <summary>
	/// Set once in Start to half the screen width minus 200; nothing in this class reads it.
	/// </summary>
	private float guiWidth;

	/// <summary>
	/// Makes Update show the game-over dialog only once for each loaded scene, even if b_IsGameOver
	/// is raised again.
	/// </summary>
	private bool ontime = true;
	private bool isChecked = true;

	/// <summary>
	/// Resets the shared GameManager flags, because the singleton keeps the values from the
	/// previous scene or level.
	/// </summary>
	void  Start (){

		// Driving input, the camera and the pause button stay off until the mission panel is
		// dismissed in okbtn or DisableDialog; modes without the panel turn them back on below.
		GameObject.Find ("Bus").GetComponent<ArrowHandler> ().enabled = false;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = false;
		GameManager.Instance.b_IsDialogOpened = false;
		GameManager.Instance.b_GearBoxFlag1 = false;
		GameManager.Instance.b_GearBoxFlag2 = false;
		GameManager.Instance.b_HeadLightStatus = false;
		GameManager.Instance.i_AcceleratorValue = 0;
		GameManager.Instance.b_IsDialogOpened = false;
		GameManager.Instance.b_IsTimeEnable = false;
		GameManager.Instance.b_IsGameOver = false;
		// GameObject.Find only returns active objects, so the lookups in GetLevels must run before
		// SetLevels deactivates them; swapping these two calls would store nulls.
		GetLevels ();
		SetLevels ();
		// Sets the physics step to 0.03 s, which is about 33 fixed updates per second of game
		// time.
		Time.fixedDeltaTime= 0.03f;
		// Screen.width is an int, so this is integer division: a 1281-pixel-wide screen gives 640
		// - 200 = 440.
		guiWidth = Screen.width/2 - 200;
		// Mode 1 shows the mission panel for the current level. Any other mode, such as the 2 set
		// by FreeLevelUp, hides the arrow and the timer and hands control to the player at once.
		if(GameManager.Instance.i_GameMode == 1){
			OnStartLevel ();
		}
		else{
			GameObject.Find("MyArrow").SetActive(false);
			GameManager.Instance.go_Timer.SetActive(false);
			GameObject.Find ("Bus").GetComponent<ArrowHandler> ().enabled = true;
			GameObject.Find ("Camera").GetComponent<Camera>().enabled = true;
			GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
		}


	}

	/// <summary>
	/// Stores each scene object, looked up by name, in GameManager so that the other methods and
	/// scripts can reach it after it is deactivated. There are eight level roots but only seven
	/// level cameras. All of these objects must be active when this runs.
	/// </summary>
	public void GetLevels(){
		GameManager.Instance.go_Level1 = GameObject.Find ("Level1");
		GameManager.Instance.go_Level2 = GameObject.Find ("Level2");
		GameManager.Instance.go_Level3 = GameObject.Find ("Level3");
		GameManager.Instance.go_Level4 = GameObject.Find ("Level4");
		GameManager.Instance.go_Level5 = GameObject.Find ("Level5");
		GameManager.Instance.go_Level6 = GameObject.Find ("Level6");
		GameManager.Instance.go_Level7 = GameObject.Find ("Level7");
		GameManager.Instance.go_Level8 = GameObject.Find ("Level8");
		GameManager.Instance.go_SpeedText = GameObject.Find ("BusSpeed");
		GameManager.Instance.go_Mission = GameObject.Find ("CurrentMission");
		GameManager.Instance.go_MissionImage = GameObject.Find ("BgMission");
		GameManager.Instance.go_MainCamera = GameObject.Find ("RCCMainCamera");
		GameManager.Instance.go_Level1Camera = GameObject.Find ("CameraLevel1");
		GameManager.Instance.go_Level2Camera = GameObject.Find ("CameraLevel2");
		GameManager.Instance.go_Level3Camera = GameObject.Find ("CameraLevel3");
		GameManager.Instance.go_Level4Camera = GameObject.Find ("CameraLevel4");
		GameManager.Instance.go_Level5Camera = GameObject.Find ("CameraLevel5");
		GameManager.Instance.go_Level6Camera = GameObject.Find ("CameraLevel6");
		GameManager.Instance.go_Level7Camera = GameObject.Find ("CameraLevel7");
		GameManager.Instance.go_Tk2DCamera =GameObject.Find ("tk2dCamera");
		GameManager.Instance.go_Timer = GameObject.Find ("TimerBg");
	}

	/// <summary>
	/// Deactivates all eight level roots and seven level cameras. OnStartLevel or
	/// ShowNewLevelInstructions then activates just the current level, and ShowAnimation activates
	/// just its camera.
	/// </summary>
	public void SetLevels(){
		GameManager.Instance.go_Level1.SetActive (false);
		GameManager.Instance.go_Level2.SetActive (false);
		GameManager.Instance.go_Level3.SetActive (false);
		GameManager.Instance.go_Level4.SetActive (false);
		GameManager.Instance.go_Level5.SetActive (false);
		GameManager.Instance.go_Level6.SetActive (false);
		GameManager.Instance.go_Level7.SetActive (false);
		GameManager.Instance.go_Level8.SetActive (false);

		GameManager.Instance.go_Level1Camera.SetActive (false);
		GameManager.Instance.go_Level2Camera.SetActive (false);
		GameManager.Instance.go_Level3Camera.SetActive (false);
		GameManager.Instance.go_Level4Camera.SetActive (false);
		GameManager.Instance.go_Level5Camera.SetActive (false);
		GameManager.Instance.go_Level6Camera.SetActive (false);
		GameManager.Instance.go_Level7Camera.SetActive (false);
	}

	/// <summary>
	/// b_IsGameOver is cleared right after the dialog is shown, and ontime blocks any later trigger
	/// in this scene.
	/// </summary>
	void  Update (){

		if(GameManager.Instance.b_IsGameOver && ontime){
			ShowGameOverDialog ();
			GameManager.Instance.b_IsGameOver = false;
			ontime = false;
		}
	}
	/// <summary>
	/// Blocks other dialog logic through b_IsDialogOpened and hides the camera and the pause
	/// button. Time freezes only after the 0.5 s slide ends, through the EnableTimeScale oncomplete
	/// callback.
	/// </summary>
	void  PauseBtnUp (){
		GameManager.Instance.b_IsDialogOpened = true;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = false;

		iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true,"oncomplete","EnableTimeScale", "oncompletetarget", gameObject));
		AdsController.ShowAdmobInterstitial();
	
	}
	/// <summary>
	/// Freezes game time and all audio. It is used as the iTween oncomplete callback of every
	/// dialog that slides in.
	/// </summary>
	void  EnableTimeScale (){
		Time.timeScale = 0;
		AudioListener.pause = true;
	}

	/// <summary>
	/// Time.timeScale and AudioListener.pause are global and outlive a scene load, so every button
	/// that leaves a frozen dialog must call this.
	/// </summary>
	void  DisableTimeScale (){
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
	/// <summary>
	/// Reverses PauseBtnUp: it re-enables the camera and the pause button, slides the dialog back
	/// to x = 10 and restores time in the same call.
	/// </summary>
	void  ResumeBtnUp (){
		GameManager.Instance.b_IsDialogOpened = false;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("PauseDialog"), iTween.Hash("x", 10f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true));
		DisableTimeScale ();
	}
	/// <summary>
	/// Slides the completion dialog to x = -8. When the slide ends, NextBtnActive advances to the
	/// next level's mission panel.
	/// </summary>
	void  NextLevelBtnUp (){
		iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("x", -8f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true,"oncomplete","NextBtnActive", "oncompletetarget", gameObject));
		DisableTimeScale ();
	}
	/// <summary>
	/// Reloads scene 2 to replay the level. Time and audio are reset in this call because they
	/// would otherwise stay frozen from the dialog.
	/// </summary>
	void  ReplayBtnUp (){
		GameObject.Find("Bus").GetComponent<ArrowHandler> ().enabled = true;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;	
		GameManager.Instance.b_IsDialogOpened = false;
		Application.LoadLevel (2);
		DisableTimeScale ();
	}
	/// <summary>
	/// Called by name as the iTween oncomplete callback from NextLevelBtnUp.
	/// </summary>
	void  NextBtnActive (){
		ShowNewLevelInstructions();
	}
	
	/// <summary>
	/// Returns to scene 0 with time restored and the dialog flag cleared.
	/// </summary>
	void  MenuBtnUp (){
		GameManager.Instance.b_IsDialogOpened = false;
		DisableTimeScale ();
		Application.LoadLevel (0);
	}
	/// <summary>
	/// Plays the end-of-level cutscene. It hides the 2D UI camera, the driving camera and arrow
	/// input, then swaps the main camera for the current level's camera and plays that level's
	/// character animations. Only levels 1 to 7 have a case, so for any other value only the first
	/// three lines run and no completion dialog follows.
	/// </summary>
	public void  ShowAnimation (){
		GameManager.Instance.go_Tk2DCamera.SetActive (false);
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find("Bus").GetComponent<ArrowHandler> ().enabled = false;
		switch (GameManager.Instance.i_CurrentLevel) {
		case 1:	 GameManager.Instance.go_Level1Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (1)").GetComponent<Animation>().Play();
			GameObject.Find("Girl").GetComponent<Animation>().Play();
			GameObject.Find("Boy (2)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (1)").GetComponent<Animation>().Play();
			GameObject.Find("Boy").GetComponent<Animation>().Play();
			// DialogTimer later switches back to the main camera and shows the completion dialog.
			StartCoroutine(DialogTimer());
			break;
		case 2:	 GameManager.Instance.go_Level2Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("pump").GetComponent<Animation>().Play();

			StartCoroutine(DialogTimer());
			break;
		case 3:	 	GameManager.Instance.go_Level3Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (2)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (3)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (3)").GetComponent<Animation>().Play();
			StartCoroutine(DialogTimer());
			break;
		case 4:	 	GameManager.Instance.go_Level4Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (4)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (5)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (4)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (5)").GetComponent<Animation>().Play();
			StartCoroutine(DialogTimer());
			break;
		case 5:	 	GameManager.Instance.go_Level5Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (6)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (7)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (8)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (6)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (7)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (8)").GetComponent<Animation>().Play();
			StartCoroutine(DialogTimer());
			break;
		case 7:	 GameManager.Instance.go_Level7Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (11)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (12)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (13)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (11)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (12)").GetComponent<Animation>().Play();
			StartCoroutine(DialogTimer());
			break;
		case 6:	 	GameManager.Instance.go_Level6Camera.SetActive(true);
			GameManager.Instance.go_MainCamera.SetActive(false);
			GameObject.Find("Girl (9)").GetComponent<Animation>().Play();
			GameObject.Find("Girl (10)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (9)").GetComponent<Animation>().Play();
			GameObject.Find("Boy (10)").GetComponent<Animation>().Play();
			StartCoroutine(DialogTimer());
			break;
		}
	}
	
	/// <summary>
	/// Waits 5.5 s for level 2 and 1.5 s for levels 1 and 3 to 7, then shows the completion dialog.
	/// For any other level it ends without doing anything.
	/// </summary>
	public IEnumerator DialogTimer(){
		switch(GameManager.Instance.i_CurrentLevel){
		case 2: 	yield return new WaitForSeconds(5.5f);
			ShowLevelCompleteDialog ();break;
		case 3: 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		case 4:	 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		case 5:	 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		case 6:	 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		case 7:	 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		case 1:	 	yield return new WaitForSeconds(1.5f);
			ShowLevelCompleteDialog ();break;
		default: break;
		}
	}

	/// <summary>
	/// Waits 4 s and then starts DialogTimer, which adds its own per-level wait.
	/// </summary>
	IEnumerator  waterstrt (){
		yield return new WaitForSeconds (4);

		StartCoroutine(DialogTimer());
	}

	/// <summary>
	/// Same as waterstrt, but with a 3 s lead-in.
	/// </summary>
	IEnumerator  waterstrt1 (){
		yield return new WaitForSeconds (3);

		StartCoroutine(DialogTimer());
	}

	/// <summary>
	/// Stops camera and arrow input, slides the game-over dialog to local x = 0 and freezes time
	/// when the slide ends.
	/// </summary>
	public void  ShowGameOverDialog (){
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;
		GameObject.Find("Bus").GetComponent<ArrowHandler> ().enabled = false;
		iTween.MoveTo(GameObject.Find("GameOverDialog"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true,"oncomplete","EnableTimeScale", "oncompletetarget", gameObject));
		AdsHandler.Instance.ShowLeadboltInterstitial();
	}
	/// <summary>
	/// Undoes the camera swap made by ShowAnimation for levels 1 to 7 and restores the 2D UI
	/// camera. Level 8 shows the game-complete dialog instead. Both branches stop the countdown
	/// through b_IsTimeEnable.
	/// </summary>
	public void  ShowLevelCompleteDialog (){
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = false;
		switch (GameManager.Instance.i_CurrentLevel) {
		case 1: GameManager.Instance.go_Level1Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 2: GameManager.Instance.go_Level2Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 3: GameManager.Instance.go_Level3Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 4: GameManager.Instance.go_Level4Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 5: GameManager.Instance.go_Level5Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 6: GameManager.Instance.go_Level6Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		case 7: GameManager.Instance.go_Level7Camera.SetActive(false);
			GameManager.Instance.go_MainCamera.SetActive(true);break;
		default: break;
		}

		GameManager.Instance.go_Tk2DCamera.SetActive (true);
		if(GameManager.Instance.i_CurrentLevel == 8){
			iTween.MoveTo(GameObject.Find("GameCompleteDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true,"oncomplete","EnableTimeScale", "oncompletetarget", gameObject));
			GameManager.Instance.b_IsTimeEnable = false;
		}
		else{
			iTween.MoveTo(GameObject.Find("LevelCompleteDialog"), iTween.Hash("x", 0f, "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "isLocal", true,"oncomplete","EnableTimeScale", "oncompletetarget", gameObject));
			// Unlocks the next level. For example, finishing level 3 writes false to the key
			// LEVEL_4_LOCKED.
			PlayerPrefsX.SetBool("LEVEL_"+(GameManager.Instance.i_CurrentLevel + 1)+"_LOCKED", false);
			GameManager.Instance.b_IsTimeEnable = false;
		}
		AdsController.showChartboost();
	}
	/// <summary>
	/// Switches to free mode and reloads the scene.
	/// </summary>
	void  FreeLevelUp (){
		// Mode 2 reloads the same scene, and Start then hides the arrow and the timer.
		// Time is restored first for the same reason as in ReplayBtnUp.
		GameManager.Instance.i_GameMode = 2;
		DisableTimeScale ();
		Application.LoadLevel (2);
	}
	
	/// <summary>
	/// Moves the scene to the next level. For example, at level 3 it hides Level3, shows Level4,
	/// raises i_CurrentLevel to 4, and loads sprite "Lvl4" into the mission image. At level 8 it
	/// hides Level8, raises the level to 9 and looks up "Lvl9". The mission panel then slides to
	/// local (0, 0, 99.7).
	/// </summary>
	public void  ShowNewLevelInstructions (){

		switch(GameManager.Instance.i_CurrentLevel){
		case 1:
			GameManager.Instance.go_Level1.SetActive (false);
			GameManager.Instance.go_Level2.SetActive (true);break;
		case 2:
			GameManager.Instance.go_Level2.SetActive (false);
			GameManager.Instance.go_Level3.SetActive (true);break;
		case 3:
			GameManager.Instance.go_Level3.SetActive (false);
			GameManager.Instance.go_Level4.SetActive (true);break;
		case 4:
			GameManager.Instance.go_Level4.SetActive (false);
			GameManager.Instance.go_Level5.SetActive (true);break;
		case 5:
			GameManager.Instance.go_Level5.SetActive (false);
			GameManager.Instance.go_Level6.SetActive (true);break;
		case 6:
			GameManager.Instance.go_Level6.SetActive (false);
			GameManager.Instance.go_Level7.SetActive (true);break;
		case 7:
			GameManager.Instance.go_Level7.SetActive (false);
			GameManager.Instance.go_Level8.SetActive (true);break;
		case 8:
			GameManager.Instance.go_Level8.SetActive (false);
			
			break;
		default: 
			break;

		}
		GameManager.Instance.i_CurrentLevel++;
		GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "Lvl"+GameManager.Instance.i_CurrentLevel));
		iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(0f, 0f, 99.7f), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "islocal", true));

	}

	/// <summary>
	/// Lets the player dismiss the mission panel early. Control and the countdown start at once,
	/// and DisableDialog still runs when the slide to x = -15 ends.
	/// </summary>
	public void  okbtn (){
		GameObject.Find ("Bus").GetComponent<ArrowHandler> ().enabled = true;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
		GameManager.Instance.b_IsTimeEnable = true;
		iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(-15f, 0f, 38.97f), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "islocal", true, "oncomplete", "DisableDialog", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Called when the mission panel has left the screen, either after okbtn or after the 15 s
	/// delay set in OnStartLevel. It re-enables control and loads the countdown for the level.
	/// </summary>
	public void  DisableDialog (){
		GameObject.Find ("Bus").GetComponent<ArrowHandler> ().enabled = true;
		GameObject.Find ("Camera").GetComponent<Camera>().enabled = true;
		GameObject.Find ("PauseBtn").GetComponent<MeshRenderer>().enabled = true;
		// Countdown per level: levels 1 to 4 get 2:00.00, levels 5 and 6 get 1:00.00, level 7 gets
		// 0:30.00 and level 8 gets 0:25.00. For any other level the previous values stay.
		switch(GameManager.Instance.i_CurrentLevel){
		case 1: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 2;break;
		case 2: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 2;break;
		case 3: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 2;break;
		case 4: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 2;break;
		case 5: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 1;break;
		case 6: GameManager.Instance.f_Seconds = 0; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 1;break;
		case 7: GameManager.Instance.f_Seconds = 30; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 0;break;
		case 8: GameManager.Instance.f_Seconds = 25; GameManager.Instance.f_Miliseconds = 0; GameManager.Instance.f_Munites = 0;break;
		}
		GameManager.Instance.b_IsTimeEnable = true;
		GameManager.Instance.b_IsDialogOpened = false;
		andHandBrake = false;
	}

	/// <summary>
	/// Shows the mission panel for the current level. It sets the sprite "Lvl" plus the level
	/// number, slides the panel in and activates the level root.
	/// </summary>
	void  OnStartLevel (){
		GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().SetSprite(GameManager.Instance.go_MissionImage.GetComponent<tk2dSprite>().Collection.GetSpriteIdByName( "Lvl"+GameManager.Instance.i_CurrentLevel));
		iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(0f, 0f, 38.97f), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "islocal", true));
		// A second tween on the same panel, delayed 15 s, slides it out to x = -15 and calls
		// DisableDialog. This starts the level even if the player never presses okbtn.
		iTween.MoveTo(GameManager.Instance.go_Mission, iTween.Hash("position", new Vector3(-15f, 0f, 38.97f), "easeType", iTween.EaseType.easeInOutQuad, "time", 0.5f, "delay", 15f, "islocal", true, "oncomplete", "DisableDialog", "oncompletetarget", gameObject));
		switch(GameManager.Instance.i_CurrentLevel){
		case 1:
			GameManager.Instance.go_Level1.SetActive (true);break;
		case 2:
			GameManager.Instance.go_Level2.SetActive (true);break;
		case 3:
			GameManager.Instance.go_Level3.SetActive (true);break;
		case 4:
			GameManager.Instance.go_Level4.SetActive (true);break;
		case 5:
			GameManager.Instance.go_Level5.SetActive (true);break;
		case 6:
			GameManager.Instance.go_Level6.SetActive (true);break;
		case 7:
			GameManager.Instance.go_Level7.SetActive (true);break;
		case 8:
			GameManager.Instance.go_Level8.SetActive (true);break;
		}
	}

	/// <summary>
	/// Opens the store page in the platform's browser or store app.
	/// </summary>
	void rateus(){ 
		Application.OpenURL("https://play.google.com/store/apps/developer?id=com.examplestudio.school.trip.bus.simulator");
	}
}

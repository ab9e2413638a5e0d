using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so these run one at a time, in one class.
public class GameControllerTests {

	/// <summary>Starts the example's game scene at that level and mode, as the menu would, with time running.</summary>
	static GameObject Begin (int level, int mode){
		// Earlier tests leave timeScale at 0 once a dialog is in. At 0, each frame's deltaTime is
		// 0.02 × 0, so game time, coroutine waits and tweens would never move.
		Time.timeScale = 1;
		AudioListener.pause = false;
		GameManager.Instance.i_CurrentLevel = level;
		GameManager.Instance.i_GameMode = mode;
		// The clock is zeroed so that the check that okbtn leaves f_Munites at 0 cannot see a
		// value set by an earlier test.
		GameManager.Instance.f_Munites = GameManager.Instance.f_Seconds = 0;
		// LoadScene empties the scene list, builds it again and runs one frame. By the time it
		// returns, the controller's Start has already run.
		return Example.LoadScene ();
	}

	static GameObject Get (string name){
		return Example.objects [name];
	}

	static float X (string name){
		return Get (name).transform.localPosition.x;
	}

	static string Sprite (){
		tk2dSprite sprite = Get ("BgMission").GetComponent<tk2dSprite> ();
		// spriteId is used as an array index. A value of -1, meaning no sprite, would throw here.
		return sprite.Collection.spriteNames [sprite.spriteId];
	}

	static void  AssertControls (bool on){
		Assert.Equal (on, Get ("Bus").GetComponent<ArrowHandler> ().enabled);
		Assert.Equal (on, Get ("Camera").GetComponent<Camera> ().enabled);
		Assert.Equal (on, Get ("PauseBtn").GetComponent<MeshRenderer> ().enabled);
	}

	[Fact]
	public void  MissionModeShowsTheLevelsPanelAndStartsTheClockAfter15Seconds (){
		Begin (3, 1);
		// One second is 50 frames of 0.02 seconds.
		Engine.Run (1);
		AssertControls (false);
		for (int i = 1; i <= 8; i++) Assert.Equal (i == 3, Get ("Level" + i).activeSelf);
		for (int i = 1; i <= 7; i++) Assert.False (Get ("CameraLevel" + i).activeSelf);
		Assert.Equal ("Lvl3", Sprite ());
		Assert.Equal (0f, X ("CurrentMission"));
		Assert.False (GameManager.Instance.b_IsTimeEnable);
		// About 16 seconds have now passed in all. The clock should hold 2 minutes, the value the
		// DisableDialog test lists for level 3.
		Engine.Run (15);
		Assert.Equal (-15f, X ("CurrentMission"));
		Assert.True (GameManager.Instance.b_IsTimeEnable);
		Assert.Equal (2f, GameManager.Instance.f_Munites);
		AssertControls (true);
	}

	[Fact]
	public void  OtherModesHideArrowAndTimerAndShowNoMission (){
		Begin (3, 2);
		Engine.Run (16);
		Assert.False (Get ("MyArrow").activeSelf);
		Assert.False (Get ("TimerBg").activeSelf);
		Assert.Equal (-15f, X ("CurrentMission"));
		Assert.False (GameManager.Instance.b_IsTimeEnable);
		AssertControls (true);
	}

	[Fact]
	public void  OkSlidesThePanelOffThenSetsTheClock (){
		GameObject controller = Begin (3, 1);
		Engine.Run (1);
		controller.SendMessage ("okbtn");
		Assert.Equal (0f, GameManager.Instance.f_Munites);
		Engine.Run (1);
		Assert.Equal (-15f, X ("CurrentMission"));
		Assert.Equal (2f, GameManager.Instance.f_Munites);
		Assert.True (GameManager.Instance.b_IsTimeEnable);
		AssertControls (true);
	}

	[Fact]
	public void  DisableDialogSetsTheClockForEachLevel (){
		GameObject controller = Begin (1, 1);
		// Index level - 1 gives the expected clock. For example, level 7 expects 0:30 and level 8
		// expects 0:25.
		float[] minutes = { 2, 2, 2, 2, 1, 1, 0, 0 }, seconds = { 0, 0, 0, 0, 0, 0, 30, 25 };
		for (int level = 1; level <= 8; level++){
			GameManager.Instance.i_CurrentLevel = level;
			// The same scene is reused for all eight levels. Only i_CurrentLevel changes between
			// calls.
			controller.SendMessage ("DisableDialog");
			Assert.Equal (minutes [level - 1], GameManager.Instance.f_Munites);
			Assert.Equal (seconds [level - 1], GameManager.Instance.f_Seconds);
		}
	}

	[Fact]
	public void  PauseStopsTimeOnlyOnceTheDialogIsInAndResumeRestartsIt (){
		GameObject controller = Begin (3, 1);
		controller.SendMessage ("okbtn");
		Engine.Run (1);
		controller.SendMessage ("PauseBtnUp");
		// Time is still running right after the press. It stops only after the next second of
		// frames has brought the dialog to x 0.
		Assert.Equal (1f, Time.timeScale);
		Engine.Run (1);
		Assert.Equal (0f, X ("PauseDialog"));
		Assert.Equal (0f, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.False (Get ("Camera").GetComponent<Camera> ().enabled);
		controller.SendMessage ("ResumeBtnUp");
		// Time must be running again here, or the next Run would add no game time and the dialog
		// could not slide back to 10.
		Assert.Equal (1f, Time.timeScale);
		Assert.False (AudioListener.pause);
		Engine.Run (1);
		Assert.Equal (10f, X ("PauseDialog"));
		AssertControls (true);
	}

	[Fact]
	public void  GameOverBringsInItsDialogAndStopsTime (){
		Begin (3, 1);
		GameManager.Instance.b_IsGameOver = true;
		Engine.Run (1);
		Assert.Equal (0f, X ("GameOverDialog"));
		Assert.Equal (0f, Time.timeScale);
		Assert.False (GameManager.Instance.b_IsGameOver);
		Assert.False (Get ("Bus").GetComponent<ArrowHandler> ().enabled);
	}

	[Fact]
	public void  GameOverShowsOnlyOncePerScene (){
		Begin (3, 1);
		GameManager.Instance.b_IsGameOver = true;
		Engine.Run (1);
		// The dialog is put back off screen and time is restarted by hand. Then a second showing
		// would move it to 0, so staying at 10 proves it comes only once.
		Get ("GameOverDialog").transform.localPosition = new Vector3 (10f, 0f, 0f);
		Time.timeScale = 1;
		GameManager.Instance.b_IsGameOver = true;
		Engine.Run (1);
		Assert.Equal (10f, X ("GameOverDialog"));
	}

	[Fact]
	public void  ArrivalPlaysTheLevelsSceneThenShowsLevelCompleteAndUnlocksTheNext (){
		GameObject controller = Begin (3, 1);
		controller.SendMessage ("ShowAnimation");
		Assert.True (Get ("CameraLevel3").activeSelf);
		Assert.False (Get ("RCCMainCamera").activeSelf);
		Assert.False (Get ("tk2dCamera").activeSelf);
		Assert.True (Get ("Girl (2)").GetComponent<Animation> ().isPlaying);
		Assert.True (Get ("Boy (3)").GetComponent<Animation> ().isPlaying);
		// 2.1 seconds is 105 frames.
		Engine.Run (2.1f);
		Assert.Equal (0f, X ("LevelCompleteDialog"));
		Assert.False (Get ("CameraLevel3").activeSelf);
		Assert.True (Get ("RCCMainCamera").activeSelf);
		Assert.True (Get ("tk2dCamera").activeSelf);
		// A default of -1 tells an unwritten key apart from 0, the unlocked value.
		Assert.Equal (0, PlayerPrefs.GetInt ("LEVEL_4_LOCKED", -1));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void  LevelTwoWaits5Point5SecondsBeforeTheDialog (){
		GameObject controller = Begin (2, 1);
		controller.SendMessage ("ShowAnimation");
		// After 1.6 seconds the dialog must still be out. After 6.1 seconds it must be in, which
		// brackets the 5.5-second wait.
		Engine.Run (1.6f);
		Assert.Equal (10f, X ("LevelCompleteDialog"));
		Engine.Run (4.5f);
		Assert.Equal (0f, X ("LevelCompleteDialog"));
	}

	[Fact]
	public void  LevelEightShowsGameCompleteAndUnlocksNothing (){
		GameObject controller = Begin (8, 1);
		controller.SendMessage ("ShowLevelCompleteDialog");
		Engine.Run (1);
		Assert.Equal (0f, X ("GameCompleteDialog"));
		Assert.Equal (10f, X ("LevelCompleteDialog"));
		Assert.Equal (-1, PlayerPrefs.GetInt ("LEVEL_9_LOCKED", -1));
	}

	[Fact]
	public void  NextLevelTakesTheDialogOutThenShowsTheNextLevelsMission (){
		GameObject controller = Begin (3, 1);
		controller.SendMessage ("okbtn");
		Engine.Run (1);
		controller.SendMessage ("ShowLevelCompleteDialog");
		Engine.Run (1);
		controller.SendMessage ("NextLevelBtnUp");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (Get ("Level3").activeSelf);
		Engine.Run (1);
		Assert.Equal (-8f, X ("LevelCompleteDialog"));
		Assert.False (Get ("Level3").activeSelf);
		Assert.True (Get ("Level4").activeSelf);
		Assert.Equal ("Lvl4", Sprite ());
		Assert.Equal (0f, X ("CurrentMission"));
	}

	[Fact]
	public void  ReplayMenuAndFreeDriveLoadTheirScenesWithTimeRunning (){
		// Each button loads a scene, which clears GameObject.scene. That is why every pass starts
		// with a fresh Begin, and why Find returns null afterwards.
		foreach (string button in new string[] { "ReplayBtnUp", "MenuBtnUp", "FreeLevelUp" }){
			GameObject controller = Begin (8, 1);
			controller.SendMessage ("ShowLevelCompleteDialog");
			Engine.Run (1);
			controller.SendMessage (button);
			Assert.Null (GameObject.Find ("GameController"));
			Assert.Equal (button == "MenuBtnUp" ? 0 : 2, Application.loadedLevel);
			Assert.Equal (1f, Time.timeScale);
			Assert.False (AudioListener.pause);
		}
		// The mode is read after the last press, FreeLevelUp, so 2 is the value that button leaves
		// behind.
		Assert.Equal (2, GameManager.Instance.i_GameMode);
	}

	[Fact]
	public void  RateUsOpensTheStorePage (){
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Begin (1, 1).SendMessage ("rateus");
		Console.SetOut (console);
		Assert.StartsWith ("https://play.google.com/store/apps/", output.ToString ());
	}
}

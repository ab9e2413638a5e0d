using UnityEngine;

/// <summary>
/// The game's state, shared by the scripts of a level. A plain class with one instance, so the level
/// and mode chosen in the menu outlive Application.LoadLevel.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager ();

	public bool b_IsDialogOpened, b_GearBoxFlag1, b_GearBoxFlag2, b_HeadLightStatus, b_IsTimeEnable, b_IsGameOver;
	public int i_AcceleratorValue, i_GameMode, i_CurrentLevel;
	// The level's clock.
	public float f_Seconds, f_Miliseconds, f_Munites;
	// Scene objects cached by GameController.GetLevels.
	public GameObject go_Level1, go_Level2, go_Level3, go_Level4, go_Level5, go_Level6, go_Level7, go_Level8;
	public GameObject go_SpeedText, go_Mission, go_MissionImage, go_MainCamera, go_Tk2DCamera, go_Timer;
	public GameObject go_Level1Camera, go_Level2Camera, go_Level3Camera, go_Level4Camera, go_Level5Camera, go_Level6Camera, go_Level7Camera;
}

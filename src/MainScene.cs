using UnityEngine;

/// <summary>
/// The game's settings and save flags: language, floor, game mode.
/// </summary>
public class MainScene : MonoBehaviour {

	public static MainScene instance;

	public int mLanguage;
	public int stageFloor;
	public int gameModeNum;
	public int gameStart;
	public int battleSaveReset;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}

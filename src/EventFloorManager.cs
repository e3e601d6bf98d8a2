using UnityEngine;

/// <summary>
/// The floor's story event: the last boss flag and its dialog.
/// </summary>
public class EventFloorManager : MonoBehaviour {

	public static EventFloorManager instance;

	public int LastBossNum;
	public GameObject eventDiaBlock;
	public GameObject eventDialog;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}

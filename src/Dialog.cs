using UnityEngine;

/// <summary>
/// The characters of the story dialog.
/// </summary>
public class Dialog : MonoBehaviour {

	public static Dialog instance;

	public GameObject[] CharactorAni;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}

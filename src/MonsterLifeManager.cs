using UnityEngine;

/// <summary>
/// The current floor's monster markers on the map.
/// </summary>
public class MonsterLifeManager : MonoBehaviour {

	public static MonsterLifeManager instance;

	public GameObject[] monsteres;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}

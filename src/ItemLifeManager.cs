using UnityEngine;

/// <summary>
/// The item boxes on the map.
/// </summary>
public class ItemLifeManager : MonoBehaviour {

	public static ItemLifeManager instance;

	public GameObject[] items;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}
}

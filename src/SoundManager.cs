using UnityEngine;

/// <summary>
/// The music player (normalBg), the effects source (myAudio) and their clips.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioSource myAudio;
	public GameObject normalBg;
	public int bgSet;
	public AudioClip battleBg, BossBattleBgm, BossBgm, nonBattleBg;
	public AudioClip victorySnd, gameOverSnd, btnSound;

	void Awake () {
		if (instance == null) {
			instance = this;
		}
	}

	public void BtnSound () {
		myAudio.PlayOneShot (btnSound);
	}
}

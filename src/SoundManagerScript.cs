using UnityEngine;

/// <summary>
/// Plays the BGM (the looping AudioSource of child 0) and the sound effects (that of child 1), with the
/// volumes and mute of the settings screen (DOS.BGM, DOS.SE, DOS.Mute). Lives across scenes in
/// the Title scene. Track numbers: 0 title, 1 ending, 2 Earth, BGM.game_over, 7 and up battle.
/// </summary>
public class SoundManagerScript : SingletonMonoBehaviour<SoundManagerScript> {

	//戦闘BGMの上限 (7 から normal_sound_count-1)、エリア21クリア後の曲数
	public static int normal_sound_count = 12;
	public static int clear_sound_count = 15;

	public AudioClip[] BGMArray;
	public AudioClip[] SEArray;

	AudioSource bgmSource;
	AudioSource seSource;
	DataObjectScript DOS;

	static SoundManagerScript keep;

	void Awake () {
		if (!SceneCotrol.keepOne(this, ref keep)) {
			return;
		}
		AudioSource[] sources = GetComponentsInChildren<AudioSource>();
		bgmSource = sources[0];
		seSource = sources[1];
		bgmSource.loop = true;
	}

	void Update () {
		if (keep == this) {
			setVolume();
		}
	}

	void setVolume () {
		if (DOS == null) {
			DOS = FindObjectOfType<DataObjectScript>();
		}
		if (DOS != null) {
			bgmSource.mute = DOS.Mute;
			seSource.mute = DOS.Mute;
			bgmSource.volume = DOS.BGM;
			seSource.volume = DOS.SE;
		}
	}

	public void PlayBGM (int bgm_id) {
		if (bgm_id < 0 || bgm_id >= BGMArray.Length) {
			return;
		}
		setVolume();
		bgmSource.clip = BGMArray[bgm_id];
		bgmSource.Play();
	}

	public void PlaySE (int se_id) {
		if (se_id < 0 || se_id >= SEArray.Length) {
			return;
		}
		setVolume();
		seSource.PlayOneShot(SEArray[se_id]);
	}
}

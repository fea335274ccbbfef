using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene changes the scripts ask for by code (the other scene buttons are wired in the editor),
/// and the banner hide of the game-over screen. Lives across scenes in the Title scene.
/// </summary>
public class SceneCotrol : MonoBehaviour {

	static SceneCotrol instance;

	void Awake () {
		keepOne(this, ref instance);
	}

	//シーンをまたいで残す。二つ目は自分を破棄して false を返す
	public static bool keepOne<T> (T self, ref T kept) where T : MonoBehaviour {
		if (kept != null && kept != self) {
			Destroy(self.gameObject);
			return false;
		}
		kept = self;
		DontDestroyOnLoad(self.gameObject);
		return true;
	}

	public void ToTitle () {
		SceneManager.LoadScene("Title");
	}

	public void ToGameOver () {
		SceneManager.LoadScene("GameOver");
	}

	public void ToCloudStatus () {
		SceneManager.LoadScene("CloudStatus");
	}

	//戦闘指揮画面を戦闘の上に開く
	public void ToBattleCommand (int command_id) {
		FindObjectOfType<DataObjectScript>().command_id = command_id;
		SceneManager.LoadScene("BattleCommand", LoadSceneMode.Additive);
	}

	//戦闘指揮画面を閉じて戦闘に戻る
	public void CloseBattleCommand () {
		SceneManager.UnloadSceneAsync("BattleCommand");
	}

	//ヘルプ画面を開く（画面ごとの項目 help_id）
	public void ToHelp (int help_id) {
		FindObjectOfType<DataObjectScript>().help_id = help_id;
		SceneManager.LoadScene("Help");
	}

	//広告を全て隠す
	public void adHideAll () {
		FindObjectOfType<AdMobManager>().hideBanner();
	}
}

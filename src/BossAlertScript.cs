// ボスアラートスクリプト BossAlertScript.cs

using UnityEngine;
using UnityEngine.UI;

using System.Collections;

using CodeStage.AntiCheat.ObscuredTypes;

/**
 * クラス: BossAlertScript
 * Bossアラート表示制御クラス
 */
public class BossAlertScript : MonoBehaviour {

    /*
     * プロパティ宣言
     */
    private Text alertText;   // テキストオブジェクト

    private float interval = 0.5f;
    private int blink_num = 8;

    /*
     * 初期化処理
     */
    void Start () {
        alertText = gameObject.GetComponent<Text>();
        alertText.enabled = false;
    }

    /* ボス登場処理
     * use: 立ち絵システム制御　BossAppear("boss",1);
     * param: string disptext 表示テキスト
     * param: int mode 0:危険、1:警告モード
     */
    public void BossAppear(string disptext, int mode) {
        if (mode == 0) {
            // 危険
            alertText.color = Colors.Red;
            // Blink decrements before it toggles, so 8 gives seven toggles. The text shows four
            // times for 0.6 s each and ends hidden.
            blink_num = 8 ;
            interval = 0.6f;
        } else if(mode ==1) {
            // 警告
            alertText.color = Colors.Blue;
            // 3 gives two toggles: one 2 s flash, then a 2 s gap before the text is hidden.
            blink_num = 3 ;
            interval = 2.0f;
        }
        alertText.text = disptext;

        // The text is hidden first so the first toggle in Blink turns it on; a blink still
        // running from an earlier call is stopped so only one toggles it.
        alertText.enabled = false;
        StopCoroutine("Blink");
        StartCoroutine("Blink");
    }

    /*
     * コルーチン: Blink
     */
    private IEnumerator Blink() {
        while(true) {
            // The count is not restored when the loop ends. A later call with a mode other than 0
            // or 1 therefore stops at once.
            blink_num--;
            if(blink_num <= 0) {
                if(alertText.enabled) {
                    alertText.enabled = false;
                }
                break;
            }
            alertText.enabled = !alertText.enabled;
            yield return new WaitForSeconds(interval);
        }
    }
}

/*
 * Loops a background leftward driven by StageData.back_speed2, shifting it by endPosition minus
 * startPosition when x reaches startPosition.
 */
using UnityEngine;

public class Background2 : MonoBehaviour {
	
	
	//背景の移動スピード
	private float back_speed = StageData.back_speed2;
	//出現ポジション
	private float startPosition = StageData.startPosition;
	//戻りポジション
	private float endPosition = StageData.endPosition;
	
	//背景の移動
	public void Scroll(float back_speed_bai){
		// A multiplier of 0 halts it; a negative one moves it right, where the wrap check never
		// fires.
		this.transform.Translate (-1 * back_speed*back_speed_bai*Time.deltaTime,0, 0);
		//自分が画面左端に達したかどうかを調べる
		if (this.transform.position.x <= startPosition) {
			//消えたら最初に戻す
			ScrollEnd();
		}
		
	}
	//背景戻る
	public void ScrollEnd(){
		//始点から終点の位置へ
		this.transform.Translate (-1 * (startPosition-endPosition), 0, 0);
	}
}

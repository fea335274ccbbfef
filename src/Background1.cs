/*
 * Loops a background leftward at StageData.back_speed1, with fixed bounds instead of the StageData
 * positions.
 */
using UnityEngine;

public class Background1 : MonoBehaviour {

	//背景の移動スピード
	private float back_speed = StageData.back_speed1;
	//出現ポジション
	private float startPosition = StageData.startPosition;
	//戻りポジション
	private float endPosition = StageData.endPosition;

	//背景の移動
	public void Scroll(float back_speed_bai){
		// Past x -20 it jumps 40 right, e.g. -20.3 becomes 19.7.
		this.transform.Translate (-1 * back_speed*back_speed_bai*Time.deltaTime,0, 0);
		//自分が画面左端に達したかどうかを調べる
		if (this.transform.position.x <= -20f) {
			//消えたら最初に戻す
			ScrollEnd();
		}
		
	}
	//背景戻る
	public void ScrollEnd(){
		//始点から終点の位置へ
		this.transform.Translate (40, 0, 0);
	}
}

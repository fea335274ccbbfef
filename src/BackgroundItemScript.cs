/*
 * Sets up a drifting background object from one StageData.backitem_data row, then lets
 * UpdateManager poll it each frame until it passes startPosition and destroys itself. BackStart
 * sets sprite, scale and speeds, then MoveScroll applies one force and a random tilt.
 */
using UnityEngine;
using GokUtil.UpdateManager;

//背景に入れ込む物体
public class BackgroundItemScript : MonoBehaviour, IUpdatable
{

	private Rigidbody2D rigidbody2D;
	public Sprite[] BackItemSpriteArray;
	private SpriteRenderer MainSpriteRenderer;
	public GameObject BackItem;
	
	//横に移動するスピード
	public float  right_speed=-2;
	//上下に移動するスピード
	public float up_speed=0.2f;
	//スタート位置
	private float startPosition = StageData.startPosition;
	//エンド地点
	private float endPosition = StageData.endPosition1;
	
	private string[] back_data=new string[99];


	/// <summary>
	/// Paired with the OnDisable removal so UpdateMe stops once the object is disabled or
	/// destroyed.
	/// </summary>
	void OnEnable ()
	{
		UpdateManager.AddUpdatable (this);
	}

	void OnDisable ()
	{
		UpdateManager.RemoveUpdatable (this);
	}

	void Start ()
	{
		//物理オブジェクトを変数に
		rigidbody2D = GetComponent<Rigidbody2D> ();
	}
	
	
	/// <summary>
	/// Tilt uses an integer range excluding rote, so trans_mode 30 gives 0 to 29 degrees.
	/// </summary>
	public void BackStart(int back_no)
	{


		// Row fields: 1 sprite index, 2 and 7 speeds, 3 and 4 size range, 5 random flag, 6 tilt
		// range; e.g. a field 2 of 0.1 gives right_speed -2.
		back_data = StageData.backitem_data[back_no];

		int back_obj_no = int.Parse(back_data[1]);

		//横方向のスピード
		right_speed=float.Parse(back_data[2])*-20;
		//上下方向のスピード
		up_speed=float.Parse(back_data[7])*20;

		//サイズの大きさ
		float syno_size_min = float.Parse(back_data[3]);
		//サイズの大きさ
		float syno_size_max = float.Parse(back_data[4]);
		//大きさをランダムにするかどうか（1でランダム）
		int randam_mode = int.Parse(back_data[5]);
		//傾きの幅
		int trans_mode = int.Parse(back_data[6]);


		//切り替える画像
		MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		//画像のリフレッシュ
		MainSpriteRenderer.sprite = BackItemSpriteArray[back_obj_no];

		//大きさ渡す
		float back_size = 1.0f;
		// Only mode 1 uses the minimum; otherwise the maximum is the fixed size.
		if (randam_mode == 1) {
			//大きさのランダム幅
			back_size = Random.Range (syno_size_min, syno_size_max);
		} else {
			back_size = syno_size_max;
		}
				
		transform.localScale = new Vector3 (back_size, back_size, 1.0f);
		
		//傾きの幅を渡す
		MoveScroll (trans_mode);
	

	}

	//移動するスピードと方向を決める
	public void MoveScroll (int rote)
	{
		//２dに、右に力を入れる
		GetComponent<Rigidbody2D> ().AddForce (new Vector2 (right_speed, up_speed));
		//上下の角度関係
		
		int rand = Random.Range (0, rote);
		
		//rotationにランダムな角度を入れる
		transform.rotation = Quaternion.Euler (0, 0, rand);

	}
	
	public void UpdateMe ()
	{
		//戻る位置をこえたら
		if (transform.position.x <= startPosition) {
			//画像を消す
			ScrollEnd ();
		}
	}
	
	//物体の消去
	public void ScrollEnd ()
	{
		//自分自身を破棄する
		Destroy (gameObject);

	}
	

}

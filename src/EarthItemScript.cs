/*
 * Moves one decorative sprite in one of three ways, chosen by item_code. Kind 0 drifts down and is
 * destroyed at the bottom position. Kind 1 rises until it passes a random fraction of the screen
 * height, then bursts into 150 kind 2 copies and tells EarthScript. Kind 2 flies off in a random
 * direction and is destroyed below a quarter of the screen height or after 10 seconds.
 */
using UnityEngine;

public class EarthItemScript : MonoBehaviour {
	public Sprite[] BackItemSpriteArray;
	public GameObject BackItem;
	public int item_code;
	float back_speed = 12;
	float startPosition = StageData.topPosition;
	float endPosition = StageData.bottomPosition;
	float fireworksexplodeheight = 0.75f;
	
	void Start () {
	}

	public void BackStart(int back_no, float back_speed_parm) {
		item_code = 0;
		back_speed = back_speed_parm;
		GetComponent<UnityEngine.UI.Image>().sprite = BackItemSpriteArray[back_no];
		// A random scale between half and full size makes drifting items look different from one
		// another.
		float s = UnityEngine.Random.Range(0.5f, 1f);
		transform.localScale = new Vector3(s,s,1);
		Scroll();
	}
	
	public void Scroll( )
	{
		GetComponent<Rigidbody2D>().velocity = transform.up * -1 * back_speed;
	}

	public void FireStart(int back_no, float back_speed_parm) {
		item_code = 1;
		back_speed = back_speed_parm;
		GetComponent<UnityEngine.UI.Image>().sprite = BackItemSpriteArray[back_no];
		float s = 0.3f;
		transform.localScale = new Vector3(s,s,1);
		// The burst height is a fraction of Screen.height between 0.5 and 0.9, checked in Update.
		fireworksexplodeheight = UnityEngine.Random.Range(0.5f, 0.9f);
		ScrollUp();
	}
	
	public void ScrollUp( )
	{
		GetComponent<Rigidbody2D>().velocity = transform.up * 1 * back_speed;
	}

	public void FireOutStart(int back_no, float back_speed_parm) {
		// Random.Range over ints excludes its upper bound, so r is 0, 1 or 2 and sprite 3 replaces
		// the given one about one time in three.
		int r = UnityEngine.Random.Range(0, 3);
		if(r==0) {
			back_no = 3;
		}
		item_code = 2;
		back_speed = back_speed_parm;
		GetComponent<UnityEngine.UI.Image>().sprite = BackItemSpriteArray[back_no];
		float s=  UnityEngine.Random.Range(0.3f, 0.6f);
		float s2 = UnityEngine.Random.Range(0.3f, 1f);
		transform.localScale = new Vector3(s,s2,1);
		ScrollRandom();
	}
	
	public void ScrollRandom( )
	{
		// The random rotation tilts transform.up, so each spark sets off in its own direction at
		// half the given speed.
		gameObject.transform.Rotate(new Vector3(UnityEngine.Random.Range(0f, 360f), UnityEngine.Random.Range(0f, 360f)));
		GetComponent<Rigidbody2D>().velocity = transform.up * 1 * back_speed/2;
		Object.Destroy (gameObject, 10f);
	}
	// Update is called once per frame
	void Update () {
		if(item_code == 0) {
			if(transform.position.y <= endPosition)
			{
				ScrollEnd();
			}
		} else if(item_code == 1) {
			if(transform.position.y >= Screen.height*fireworksexplodeheight) {
				outFireWorks(this.transform);
				ScrollEnd();
				GameObject.FindObjectOfType<EarthScript>().fireWorksMinus();
			}
		}
		if(item_code == 2) {
			if(transform.position.y <= Screen.height/4)
			{
				ScrollEnd();
			}
		}
	}
	public void ScrollEnd()
	{
		// Objectの破棄
		Destroy(gameObject);
	}
	public void outFireWorks(Transform transformParm) {
		SoundManagerScript.Instance.PlaySE(6);
		// One sprite index from 7 to 12 is chosen for the whole burst. Each spark is parented to
		// this item's parent, so it remains after this item is destroyed straight after the burst.
		int r = UnityEngine.Random.Range(7, 13);
		for(int i = 0; i < 150; i++) {
			back_speed = 1f;
			GameObject BackItemObj = null;
			BackItemObj = Instantiate (BackItem, new Vector3(transformParm.position.x, transformParm.position.y, transformParm.position.z), Quaternion.identity);
			EarthItemScript eis = BackItemObj.GetComponent<EarthItemScript>();
			eis.transform.SetParent( transform.parent );
			eis.FireOutStart( r, 70f);
		}
	}
}

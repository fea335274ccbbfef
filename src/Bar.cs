/*
 * Scales a sprite bar horizontally to point divided by max_point on each UpdateMe call. The update
 * manager makes those calls only between OnEnable and OnDisable. barStart picks the sprite, and an
 * optional displayTime countdown hides the bar.
 */
using UnityEngine;
using GokUtil;

public class Bar : MonoBehaviour,IUpdatable {
	public float displayTime;
	public bool  time_use = true;
	public float point;
	public float max_point;
	public Sprite[] BarSpriteArray; 
	SpriteRenderer MainSpriteRenderer;

	void OnEnable()
	{
		GokUtil.UpdateManager.UpdateManager.AddUpdatable(this);
	}
	void OnDisable()
	{
		GokUtil.UpdateManager.UpdateManager.RemoveUpdatable(this);
	}
	// Use this for initialization
	void Start () {
	}
	public void barStart(int bar_no){
		MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		MainSpriteRenderer.sprite = BarSpriteArray[bar_no];
	}
	// Update is called once per frame
	public void UpdateMe () {
		Vector3 scale = transform.localScale;

		if(point != 0){
			// Example: point 30 and max_point 120 give scale.x 0.25, while y and z keep their
			// values.
			scale.x = point / max_point;
		}else{
			scale.x = 0;
		}
		transform.localScale = scale;
			// A displayTime of 0 or less leaves the bar shown indefinitely.
			if(time_use && displayTime > 0f){
				displayTime -= 1f * Time.deltaTime;
				if(displayTime <= 0f){
					displayTime = 0f;
					gameObject.SetActive(false);
				}
			}
	}
	
}

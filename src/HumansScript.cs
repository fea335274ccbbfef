/*
 * Moves a sprite around the lower half of the screen at a fixed speed toward a random target. A
 * new target is chosen when the sprite comes close, rises above half the screen height, or has
 * chased one target for five seconds.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;
public class HumansScript : MonoBehaviour {

	private UnityEngine.Vector3 targetPosition;
	private float speed = 20f;
	private Rigidbody2D rb2d;
	private float rotationSmooth = 1f;
	private float changeTargetSqrDistance = 40;
	public Sprite[] HumanSpriteArray;

	private float timeset = 5f;
	private float timeset_count=0f;

	// Use this for initialization
	void Start () {
		targetPosition = GetRandomPositionOnLevel ();

		rb2d = GetComponent<Rigidbody2D>();
	}

	public void humanStart(int level)
	{
		// Scale grows by 0.5 per level from 2, so level 2 gives 3; level also indexes
		// HumanSpriteArray and must stay below its length.
		float init_size = 2f+level*0.5f;
		this.transform.localScale = new UnityEngine.Vector3(init_size,init_size,1);
		this.GetComponent<UnityEngine.UI.Image>().sprite = HumanSpriteArray [level];
	}
	// Update is called once per frame
	void Update () {
		timeset_count += Time.deltaTime;
		float sqrDistanceToTarget = UnityEngine.Vector3.SqrMagnitude(transform.position - targetPosition);
		// 40 is a squared distance, so the target changes within about 6.3 units.
		if ( (sqrDistanceToTarget < changeTargetSqrDistance )||(transform.position.y > (Screen.height/2)||timeset_count>timeset))
		{
			timeset_count=0f;
			rb2d.velocity = UnityEngine.Vector3.zero;
			targetPosition = GetRandomPositionOnLevel();
		}
		//move
		UnityEngine.Vector2 d_point = new UnityEngine.Vector2(targetPosition.x-transform.position.x,targetPosition.y-transform.position.y).normalized;
		rb2d.velocity = d_point * speed;
		this.transform.position = new UnityEngine.Vector3(Mathf.Clamp(this.transform.position.x, 0, Screen.width), Mathf.Clamp(this.transform.position.y, 0, Screen.height/2), this.transform.position.z);

	}
	
	public Vector3 GetRandomPositionOnLevel()
	{
		// Targets can have negative coordinates, which the clamp in Update never allows, so such a
		// target is usually replaced by the five-second timer.
		float x_p = Random.Range(Screen.width*-1,Screen.width);
		float y_p=Random.Range(Screen.height/2*-1,Screen.height/2);
		return new Vector3(x_p,y_p, 0);
	}
}

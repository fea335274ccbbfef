/*
 * Moves a collectible item toward the player's ship. UpdateManager calls UpdateMe while the object
 * is enabled, instead of Unity calling Update. Start caches the ship and its item_speed, ItemStart
 * picks the sprite from item_race, and MoveSetOne steps the item toward the ship on each axis.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;
using Image = UnityEngine.UI.Image;
using Quaternion = UnityEngine.Quaternion;
using GokUtil.UpdateManager;

public class ItemBoxScript : MonoBehaviour, IUpdatable {
	public int item_race;
	public int item_no;
	private SpriteRenderer MainSpriteRenderer;
	public Sprite[] ItemSpriteArray;
	private PlayerShip playerShip;

	private float _rotSpeed =12.5f;
	private float speed =0.3f;
	private Rigidbody2D rigidbody2D;

	private void OnEnable () {
		UpdateManager.AddUpdatable (this);
	}

	private void OnDisable () {
		UpdateManager.RemoveUpdatable (this);
	}

	// Use this for initialization
	void Start () {
		if (playerShip == null) {
			playerShip = FunctionScript.getPlayerShip();
			if(playerShip != null){
				// If no ship is found, playerShip stays null and UpdateMe never moves the item.
				speed = playerShip.item_speed;
			}
		}
		rigidbody2D = GetComponent<Rigidbody2D>();

	}

	public void ItemStart()
	{
		MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		MainSpriteRenderer.sprite =  ItemSpriteArray[item_race];

	}

	public void UpdateMe()
	{
		if (playerShip != null) {
			if(playerShip.stage_clear== true){
				// Grows by 0.2 on every call once the stage is cleared, with no upper limit.
				speed+= 0.2f;
			}
			MoveSetOne (playerShip.transform.position, speed);
		}
	}
	
	public void MoveItem(Vector2 direction,float speed){


	}
	
	public void MoveX(Vector3 next, float speed)
	{
		Vector3 pos = transform.position;
		Vector3 direction = next - pos;
		float targetRotation = Mathf.Atan2(direction.y, direction.x)* Mathf.Rad2Deg; 
		// Turns the heading toward the target by at most _rotSpeed degrees per call: a heading of
		// 30 and a target of 100 give a delta of 70 and a next angle of 42.5; within 12.5 degrees
		// the heading is kept.
		float deltaAngle = Mathf.DeltaAngle(this.Direction, targetRotation);   
		float nextAngle = this.Direction; 
		if (Mathf.Abs(deltaAngle) < _rotSpeed){            
			            
		}
		else if (deltaAngle > 0){            
			nextAngle += _rotSpeed;        
		}        
		else{            
			nextAngle -= _rotSpeed;        
		} 
		SetVelocity(nextAngle, speed);
	}

	public void MoveSetOne(UnityEngine.Vector3 next, float speed){
		Vector3 pos = transform.position;

		int x_rote = 0;
		if (pos.x <= next.x+0.1 && pos.x >= next.x-0.1) {
			x_rote = 0;
			Stop ();
		} else if (pos.x < next.x) {            
			x_rote = 1;            
		}        
		else {            
			x_rote = -1;        
		} 

		int y_rote = 0;
		if (pos.y <= next.y+0.1 && pos.y >= next.y-0.1) {
			y_rote = 0;
			Stop ();
		} else if (pos.y < next.y) {            
			y_rote = 1;            
		}        
		else {            
			y_rote = -1;        
		} 

		// Each axis moves speed units per second on its own, so a diagonal approach covers about
		// 1.41 times speed per second.
		transform.Translate(x_rote*speed * Time.deltaTime, y_rote*speed * Time.deltaTime, 0, Space.World);
	}
	
	public void Stop()
	{
		rigidbody2D.velocity = Vector3.zero;
	}

	private void SetVelocity(float direction, float speed){                    
		float x = Mathf.Cos(Mathf.Deg2Rad * direction) * speed;            
		float y = Mathf.Sin(Mathf.Deg2Rad * direction) * speed;                    
		rigidbody2D.velocity = new Vector2(x, y);        
	}

	private float Direction{            
		get{                
			// Derived from the current velocity, so a stopped body reports 0 degrees.
			return Mathf.Atan2(rigidbody2D.velocity.y, rigidbody2D.velocity.x) * Mathf.Rad2Deg;                
		}        

	}
}

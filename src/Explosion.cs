/*
 * Configures and times an explosion object. A setup call sets its power, lifetime, collider
 * radius, scale and sprite, and each managed update counts lifeTime down until the object
 * deactivates itself. setSpriteTime also sets the trigger circle before calling setSprite2, while
 * setSprite fixes lifetime at one second.
 */
using UnityEngine;
using ValvizoUtil.UpdateManager;

public class Explosion : MonoBehaviour, IUpdatable
{
	private SpriteRenderer MainSpriteRenderer;
	public Sprite[] ExprosionSpriteArray;
	public int power = 0;
	public bool isOut =false;
	public int explosion_no=0;
	private int explosion_time = 2;
	public float lifeTime = 1;

	CircleCollider2D cc2;

	public bool isActive=false;

	void OnEnable()
	{
		// Registering here and removing in OnDisable means UpdateMe runs only while the object is
		// active, so toPool's deactivation also stops the countdown.
		ValvizoUtil.UpdateManager.UpdateManager.AddUpdatable(this);
	}

	void OnDisable()
	{
		ValvizoUtil.UpdateManager.UpdateManager.RemoveUpdatable(this);
	}

	// Use this for initialization
	void Start () {

	}
	
	
	public void setSpriteTime(int explosion_no_parm,int explosion_time_parm,int power_parm,bool isOutparm){
		power=power_parm;
		explosion_time=explosion_time_parm;
		lifeTime = explosion_time;
		isOut =isOutparm;
		explosion_no=explosion_no_parm;

		// Values of explosion_no outside 0 to 13 leave the radius at whatever it was before.
		cc2 = (CircleCollider2D)gameObject.GetComponent (typeof(CircleCollider2D));

		if(explosion_no ==0)
		{
			cc2.radius = 0.04f;
		}
		else if(explosion_no == 1)
		{
			cc2.radius = 0.07f;
		}
		else if(explosion_no == 2)
		{
			cc2.radius = 0.14f;
		}
		else if(explosion_no == 3)
		{
			cc2.radius = 0.22f;
		}
		else if(explosion_no == 4)
		{
			cc2.radius = 0.3f;
		}
		else if(explosion_no == 5)
		{
			cc2.radius = 0.59f;
		}
		else if(explosion_no == 6)
		{
			cc2.radius = 0.88f;
		}
		else if(explosion_no == 7)
		{
			cc2.radius = 0.91f;
		}
		else if(explosion_no == 8)
		{
			cc2.radius = 0.91f;
		}
		else if(explosion_no == 9)
		{
			cc2.radius = 0.14f;
		}
		else if(explosion_no == 10)
		{
			cc2.radius = 1.8f;
		}
		else if(explosion_no == 11)
		{
			cc2.radius = 1.8f;
		}
		else if(explosion_no == 12)
		{
			cc2.radius = 1.8f;
		}

		else if(explosion_no == 13)
		{
			cc2.radius = 0.9f;
		}


		cc2.isTrigger = true;
		
		isActive =true;
		
		setSprite2 (explosion_no);
		
	}


	public void setSprite(int explosion_no_parm,bool isOutparm)
	{
		explosion_no=explosion_no_parm;
		lifeTime = 1;
		isOut =isOutparm;
		setSprite2 (explosion_no);
	}
	
	public void setSprite2(int explosion_no_parm)
	{
		explosion_no=explosion_no_parm;
		// Resetting first keeps a reused object from holding the enlarged scale of types 10 to 12.
		// The negative x there mirrors the sprite horizontally.
		transform.localScale = new Vector3(1, 1, 1);
		if(explosion_no == 10)
		{
			transform.localScale = new Vector3(-2, 2, 1);

		}
		else if(explosion_no == 11)
		{
			transform.localScale = new Vector3(-3, 3, 1);
		}
		else if(explosion_no == 12)
		{
			transform.localScale = new Vector3(-4, 3, 1);
		}

		MainSpriteRenderer = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
		// explosion_no indexes the array directly, so it must be within its length.
		MainSpriteRenderer.sprite = ExprosionSpriteArray[explosion_no];

		if(!isOut)
			MainSpriteRenderer.enabled = false;
		else
			MainSpriteRenderer.enabled = true;

	}
	
	public void voidSetSize(int sizeMin,int sizeMax )
	{
		int sizeNo = 1;
		
		// Integer Random.Range excludes sizeMax, so (1, 3) yields 1 or 2.
		sizeNo = Random.Range(sizeMin, sizeMax);
		
		
		transform.localScale = new Vector3(sizeNo, sizeNo, 1);
		
		
	}


	public void UpdateMe(){
		// For example, a lifeTime of 2 with 0.02-second frames reaches zero after about 100
		// updates.
		lifeTime -= Time.deltaTime;
			if (lifeTime <= 0) {
				toPool ();
			}
	}

	public void toPool ()
	{
		gameObject.SetActive(false);
		isActive = false;
	}

}

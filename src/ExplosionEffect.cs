/*
 * Timed explosion effect driven by the ValvizoUtil UpdateManager instead of Unity's Update: it
 * registers while enabled, counts lifeTime down each update, and deactivates itself for reuse once
 * it reaches zero.
 */
using UnityEngine;
using ValvizoUtil.UpdateManager;

public class ExplosionEffect : MonoBehaviour,IUpdatable {

    public float lifeTime = 0.5f;

    void OnEnable()
    {
        ValvizoUtil.UpdateManager.UpdateManager.AddUpdatable(this);
    }

    void OnDisable()
    {
        ValvizoUtil.UpdateManager.UpdateManager.RemoveUpdatable(this);
    }

	void Start () {
	
	}

    public void SetEffect (int weapon_no, int mode)
	{
        // Reset because a reused object comes back with lifeTime spent; enemy shots flip the
        // effect horizontally through x scale -1.
        lifeTime = 0.5f;

        Vector3 reverse = transform.localScale;

        if (mode == WeaponData.EnemyShotMode)
        {
            reverse.x = -1.0f;
        }
        else
        {
            reverse.x = 1.0f;
        }
        transform.localScale = reverse;

	}

    public void UpdateMe()
    {
        lifeTime -= Time.deltaTime;
        if(lifeTime <= 0)
        {
            toPool();
        }
    }

    public void toPool()
    {
        gameObject.SetActive(false);
    }

}

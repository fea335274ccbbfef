/*
 * Shows an effect sprite picked by index in setInit, mirrors it horizontally for enemy shots in
 * SetEffect, and removes its object in SetDestroy.
 */
using UnityEngine;

public class EffectElectroScript : MonoBehaviour {

	private SpriteRenderer MainSpriteRenderer;

	public Sprite[] EffectSprite;

	// Use this for initialization
	void Start () {
	}

	public void setInit(int sprite_no) {
				MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
				MainSpriteRenderer.sprite = EffectSprite [sprite_no];
		}

	public void SetEffect (int mode) {
		Vector3 v = this.transform.localScale;
		if (mode == WeaponData.EnemyShotMode) {
			// The x scale is set to exactly -1 or 1, dropping any other horizontal scale the
			// object had.
			v.x = -1;
		} else {
			v.x = 1;
		}
		this.transform.localScale = v;
	}

	public void SetDestroy () {
		Destroy (this.gameObject);
	}
}

using UnityEngine;
using System.Collections;

public class Hit_Heli : AS_BulletHiter {
	public GameObject heli_destroyEffect;
	public GameObject heli_blastEffect;
	public GameObject heliSmoke_Effect;
		
	public AudioClip heli_Destroy_Sound;
	public int heli_HP=100;
	public int heli_damage=20;
	int heli_fullHP;

	void Awake()
	{
		heli_fullHP=heli_HP;
	}

	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		if(hit.collider.gameObject.name == "HeliCopter")
		{
			// heli_HP belongs to this component, so every hit routed here draws on one pool. With
			// the defaults of 100 HP and 20 per hit, smoke appears on the third hit (HP 40) and
			// the fifth hit (HP 0) triggers the blast. The HP is full again once the helicopter is shown.
			heli_HP=heli_HP-heli_damage;
			Debug.Log("CapichiNo :" +heli_HP);
			if(heli_HP<=40)
			{
				heliSmoke_Effect.SetActive(true);
			}
			if(heli_HP<=0)
			{
				deathSound();
				Instantiate(heli_destroyEffect,this.transform.position,this.transform.rotation);
				Instantiate(heli_blastEffect,this.transform.position,this.transform.rotation);
                FPSInputController.score++;
				// Runs on an object of its own, as hiding the helicopter stops the coroutines on it.
				new GameObject("HeliRespawn").AddComponent<AS_BulletHiter>().StartCoroutine(waitForReInstantiate(hit.collider.gameObject));
			}
		}
		AddAudio (hit.point);
		base.OnHit (hit, bullet);
	}

	void deathSound()
	{
		
		if (PlayerPrefs.GetInt("Music") == 0)
		{
			audio.PlayOneShot(heli_Destroy_Sound);
		}
	}

	IEnumerator waitForReInstantiate(GameObject heli)
	{
		Debug.Log("BeFore");
		heli.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		heli.SetActive(true);
		heli_HP=heli_fullHP;
		Debug.Log("After");
	}
}

using UnityEngine;

/// <summary>
/// Base of the hit handlers: the bullet hands the hit to the struck collider's handler through OnHit.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;
	public GameObject ImpactEffect;
	public AudioClip ImpactSound;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		Instantiate(ImpactEffect, hit.point, bullet.transform.rotation);
	}

	public void AddAudio (Vector3 point)
	{
		AudioSource.PlayClipAtPoint(ImpactSound, point);
	}
}

/*
 * Every hit only calls AddAudio at the hit point, then the base OnHit.
 */
using UnityEngine;
 
public class Hit_Normal : AS_BulletHiter {

	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		AddAudio (hit.point);
		base.OnHit (hit, bullet);
	}
}

/*
 * Sends 10000 damage and the bullet's forward scaled by 0 to 19 to the root's Status, if present.
 */
using UnityEngine;
 
public class Hit_Head : AS_BulletHiter {

	public override void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		if (RootObject.GetComponent<Status>())
		{
			RootObject.GetComponent<Status>().ApplyDamage(10000, bullet.transform.forward*Random.Range(0,20),2);
		}
		AddAudio (hit.point);
		base.OnHit (hit, bullet);
	}
}

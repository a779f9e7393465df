using UnityEngine;

/// <summary>
/// The character's health. When it runs out, the character is destroyed.
/// </summary>
public class Status : MonoBehaviour {
	public int hp = 100;

	public void ApplyDamage (int damage, Vector3 force, int hitPart)
	{
		hp -= damage;
		if (hp <= 0)
		{
			Destroy(gameObject);
		}
	}
}

// Does the engine's part, since engine scenes are not written here: builds one target as its prefab
// would, hands each shot to the struck collider's handler as the bullet does, and moves the clock on.
using UnityEngine;

if (args.Length < 2 || Scene.Build(args[0], args[1]) is not AS_BulletHiter handler)
{
	System.Console.WriteLine("usage: dotnet run --project example -- <body|head|heli|normal> <target name> [shots]");
	return;
}
int shots = args.Length > 2 ? int.Parse(args[2]) : 1;
for (int shot = 0; shot < shots; shot++)
{
	if (shot > 0)
		Time.Advance(0.5f);
	Scene.Shoot(handler);
}
Time.Advance(3f);
var target = handler.gameObject;
System.Console.WriteLine("score: " + FPSInputController.score);
System.Console.WriteLine("target: " + (!target ? "destroyed" : target.activeSelf ? "shown" : "hidden"));

public static class Scene
{
	// The target as its prefab carries it, with the handler's fields set as the inspector sets them.
	public static AS_BulletHiter Build(string kind, string name)
	{
		var target = new GameObject(name);
		target.AddComponent<Collider>();
		target.AddComponent<AudioSource>();
		var animation = target.AddComponent<Animation>();
		foreach (var clip in new[] { "MG_Die_on_belt", "Daying_on_back", "Daying_on_belt" })
			animation.AddClip(new AnimationClip { name = clip }, clip);
		target.AddComponent<NavMeshAgent>();
		target.AddComponent<EnemyRunAndStop>();
		target.AddComponent<Marine_Parashute>();
		target.AddComponent<Marine_Troop_gun>();
		target.AddComponent<Marine_Troop_rifle>();
		target.AddComponent<Marine_Troop_gunWalk>();
		target.AddComponent<Marine_Troop_Climb>();
		target.AddComponent<Status>();
		AS_BulletHiter handler = kind switch
		{
			"body" => target.AddComponent<Hit_Body>(),
			"head" => target.AddComponent<Hit_Head>(),
			"heli" => target.AddComponent<Hit_Heli>(),
			"normal" => target.AddComponent<Hit_Normal>(),
			_ => null,
		};
		if (handler == null)
			return null;
		handler.RootObject = target;
		handler.ImpactSound = new AudioClip { name = "Impact" };
		handler.ImpactEffect = new GameObject("ImpactEffect");
		if (handler is Hit_Body body)
			body.enemyDeathSound = new AudioClip { name = "EnemyDeath" };
		if (handler is Hit_Heli heli)
		{
			heli.heli_destroyEffect = new GameObject("HeliDestroyEffect");
			heli.heli_blastEffect = new GameObject("HeliBlastEffect");
			heli.heliSmoke_Effect = new GameObject("HeliSmoke");
			heli.heliSmoke_Effect.SetActive(false);
			heli.heli_Destroy_Sound = new AudioClip { name = "HeliDestroy" };
		}
		return handler;
	}

	// One shot: the physics engine's hit on the target's collider, handed on by a bullet facing it.
	public static void Shoot(AS_BulletHiter handler)
	{
		var bullet = new GameObject("Bullet").AddComponent<AS_Bullet>();
		bullet.transform.position = new Vector3(0, 1, -10);
		var hit = new RaycastHit { collider = handler.GetComponent<Collider>(), point = new Vector3(0, 1, 0) };
		handler.OnHit(hit, bullet);
	}
}

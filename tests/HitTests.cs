using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's clock, PlayerPrefs and the score are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The handlers joined as the example's scene joins them, hit as the bullet hits them, the clock moved on.
public class HitTests
{
	/// <summary>
	/// The exact output of one shot that only lands: the impact sound and effect at (0, 1, 0),
	/// where Scene.Shoot puts the hit point.
	/// </summary>
	const string Impact = "sound Impact at (0.0, 1.0, 0.0)\nspawned ImpactEffect(Clone) at (0.0, 1.0, 0.0)\n";
	readonly StringWriter shown = new StringWriter();

	public HitTests()
	{
		Console.SetOut(shown);
		FPSInputController.score = 0;
		PlayerPrefs.SetInt("Music", 0);
	}

	/// <summary>
	/// Splitting on the line gives one more piece than there are occurrences, so two occurrences
	/// give three pieces and a count of 2.
	/// </summary>
	int Count(string line) => shown.ToString().Split(line).Length - 1;

	[Fact]
	public void BodyShotStopsRunningSoldierAndKillsItOnceAfterThreeSeconds()
	{
		var soldier = Scene.Build("body", "Marine_Troo_RunM2_3(Clone)");
		Scene.Shoot(soldier);
		Scene.Shoot(soldier);
		Assert.False(soldier.GetComponent<EnemyRunAndStop>().enabled);
		Assert.False(soldier.GetComponent<NavMeshAgent>().enabled);
		Assert.True(soldier.gameObject.animation.IsPlaying("MG_Die_on_belt"));
		Assert.Equal(1, Count("sound EnemyDeath from Marine_Troo_RunM2_3(Clone)"));
		// At 2.9 s the kill that a body shot schedules is not yet due, so the soldier is still
		// alive and unscored.
		Time.Advance(2.9f);
		Assert.Equal(0, FPSInputController.score);
		Assert.True(soldier.gameObject);
		// The clock reaches 5.9 s, past the three-second wait, and the soldier is scored once even
		// though it was shot twice.
		Time.Advance(3f);
		Assert.Equal(1, FPSInputController.score);
		Assert.False(soldier.gameObject);
	}

	[Fact]
	public void BodyShotDropsParachutistAndStopsPlacedTroop()
	{
		var para = Scene.Build("body", "Marine_ParaM3_1(Clone)");
		Scene.Shoot(para);
		Assert.False(para.GetComponent<Marine_Parashute>().enabled);
		Assert.True(para.gameObject.rigidbody.useGravity);
		Assert.True(para.gameObject.rigidbody.freezeRotation);
		Assert.Equal(0.5f, para.gameObject.animation["Daying_on_back"].speed);
		Assert.True(para.gameObject.animation.IsPlaying("Daying_on_back"));
		var troop = Scene.Build("body", "Marine_Troop_Run");
		Scene.Shoot(troop);
		Scene.Shoot(troop);
		Assert.False(troop.GetComponent<NavMeshAgent>().enabled);
		Assert.False(troop.GetComponent<EnemyRunAndStop>().enabled);
		Assert.True(troop.gameObject.animation.IsPlaying("Daying_on_belt"));
		Time.Advance(3f);
		Assert.Equal(2, FPSInputController.score);
	}

	[Fact]
	public void UnmatchedNameOnlyImpactsAndMusicMutesDeathSounds()
	{
		var crate = Scene.Build("body", "Crate");
		Scene.Shoot(crate);
		Time.Advance(3f);
		// A name the body handler does not match yields only the impact, with no death and no
		// score.
		Assert.Equal(Impact, shown.ToString());
		Assert.Equal(0, FPSInputController.score);
		PlayerPrefs.SetInt("Music", 1);
		Scene.Shoot(Scene.Build("body", "Marine_Troo_RunM1_1(Clone)"));
		var heli = Scene.Build("heli", "HeliCopter");
		for (int shot = 0; shot < 5; shot++)
			Scene.Shoot(heli);
		Time.Advance(3f);
		Assert.Equal(2, FPSInputController.score);
		Assert.Equal(0, Count("sound EnemyDeath") + Count("sound HeliDestroy"));
	}

	[Fact]
	public void HeadShotDestroysOnlyARootWithStatus()
	{
		var guard = Scene.Build("head", "Guard");
		Scene.Shoot(guard);
		Assert.False(guard.RootObject);
		var bare = Scene.Build("head", "Guard");
		// Replaces the root with a bare object that has no Status, so the shot has nothing to
		// damage and the handler's own Status stays at full health.
		bare.RootObject = new GameObject("Root");
		Scene.Shoot(bare);
		Assert.True(bare.RootObject);
		Assert.Equal(100, bare.GetComponent<Status>().hp);
	}

	[Fact]
	public void HelicopterSmokesAtThirdHitAndBlowsUpAtFifth()
	{
		var heli = (Hit_Heli)Scene.Build("heli", "HeliCopter");
		Scene.Shoot(heli);
		Scene.Shoot(heli);
		Assert.False(heli.heliSmoke_Effect.activeSelf);
		Scene.Shoot(heli);
		Assert.True(heli.heliSmoke_Effect.activeSelf);
		Scene.Shoot(heli);
		Assert.Equal(0, Count("sound HeliDestroy") + Count("spawned Heli") + FPSInputController.score);
		Scene.Shoot(heli);
		Assert.Contains("sound HeliDestroy from HeliCopter\nspawned HeliDestroyEffect(Clone) at (0.0, 0.0, 0.0)\nspawned HeliBlastEffect(Clone)", shown.ToString());
		Assert.Equal(1, FPSInputController.score);
		Assert.False(heli.gameObject.activeSelf);
		// A tenth of a second later the helicopter is shown again, yet the shot after that adds no
		// score.
		Time.Advance(0.1f);
		Assert.True(heli.gameObject.activeSelf);
		Scene.Shoot(heli);
		Assert.Equal(1, FPSInputController.score);
	}

	[Fact]
	public void NormalHitOnlyImpacts()
	{
		Scene.Shoot(Scene.Build("normal", "Wall"));
		Assert.Equal(Impact, shown.ToString());
	}
}

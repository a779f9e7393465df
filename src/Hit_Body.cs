/*
 * Turns a bullet hit on a known soldier into a death. OnHit compares the name of the hit
 * collider's GameObject with a fixed list of soldier names. On the first match it sets isDestory,
 * plays the death sound, switches off that soldier's movement or behaviour components, plays a
 * death clip and starts the Kill coroutine. Kill waits three seconds, adds one to
 * FPSInputController.score and destroys the soldier. Running soldiers also lose their
 * NavMeshAgent, and parachutists get a Rigidbody so they fall. Every hit then goes on to AddAudio
 * and the base OnHit.
 */
using UnityEngine;
using System.Collections;

public class Hit_Body : AS_BulletHiter {
/// <summary>
/// Clip passed to PlayOneShot by deathSound; the same clip serves every soldier type.
/// </summary>
public AudioClip enemyDeathSound;
/// <summary>
/// The first kill through this component sets this flag, and nothing in this class clears it. After
/// that, every branch is skipped, so that soldier cannot start a second Kill.
/// </summary>
private bool isDestory;

/// <summary>
/// Tests the name of the GameObject that owns the hit collider against each branch in turn. The
/// branches differ only in which components they switch off, which death clip they play and at what
/// speed. All of them share deathSound and Kill. A name that matches none of them only reaches the
/// two calls at the end.
/// </summary>
public override void OnHit (RaycastHit hit, AS_Bullet bullet)
{
	
	// The comparison is exact and case-sensitive. Unity appends "(Clone)" to instantiated copies,
	// so a spawned prefab matches only if its name and numbering equal one of these strings
	// exactly.
	if(hit.collider.gameObject.name == "Marine_Troo_RunM1_1(Clone)" && isDestory == false )
    {
        // Set before the component lookups below. If a GetComponent call returns null and the
        // .enabled access throws, the flag stays set and this component never reaches Kill on any
        // later hit.
        isDestory = true;
        deathSound();
		// A disabled MonoBehaviour no longer receives Update calls, so EnemyRunAndStop's per-frame
		// logic stops on the dying soldier.
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		// With the agent off, it no longer moves the transform along its path, so the body stays
		// where it was hit.
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        // Resets the clip state to normal speed before playing. At speed 1 a clip lasts its own
        // length, so a clip longer than 3 seconds is cut short when Kill destroys the object.
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    // The string overload starts Kill on this component with the soldier as its single
	    // argument. Because the coroutine belongs to this component, deactivating or destroying
	    // this component's GameObject within the 3 seconds stops it, and the score and Destroy
	    // never happen.
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    // The remaining running-soldier branches repeat the first one step for step; only the matched
    // name differs.
    if(hit.collider.gameObject.name == "Marine_Troo_RunM1_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM1_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM2_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM2_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM2_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM3_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");		
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM3_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM3_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");		
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    
    if(hit.collider.gameObject.name == "Marine_Troo_RunM4_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM4_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

    if(hit.collider.gameObject.name == "Marine_Troo_RunM4_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled = false;
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled = false;	
        hit.collider.gameObject.animation [ "MG_Die_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    
    // The eight parachute branches switch off Marine_Parashute instead of any navigation and let
    // physics carry the body down; their names differ only in numbering.
    if(hit.collider.gameObject.name == "Marine_ParaM1_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        // With Marine_Parashute off, the added Rigidbody, with gravity on, makes the body drop
        // from wherever it was hit.
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        // Frozen rotation keeps collisions from tumbling the body, so its pose comes only from the
        // death clip while it falls.
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		// Half speed doubles the clip's duration. A 1.5 s clip plays over 3 s, the same span Kill
		// waits, and any longer clip is cut off by Destroy.
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM1_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");	
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM2_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM2_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM3_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM3_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM4_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_ParaM4_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Parashute>().enabled = false;
        hit.collider.gameObject.AddComponent<Rigidbody>();
        hit.collider.gameObject.rigidbody.useGravity = true;
        hit.collider.gameObject.rigidbody.freezeRotation = true;
		hit.collider.gameObject.animation[ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // Names without "(Clone)" match soldiers placed directly in the scene rather than spawned.
    if(hit.collider.gameObject.name == "Marine_Troop_gun" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
		// No speed is set here, so MG_Die_on_belt plays at whatever speed its state already has.
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // A scene-placed rifle soldier, handled like its "(Clone)" counterpart further down: the back
    // death clip at half speed.
    if(hit.collider.gameObject.name == "Marine_Troop_rifle" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_rifle>().enabled=false;
		hit.collider.gameObject.animation [ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // Walking gunners have only Marine_Troop_gunWalk switched off, then play the belt death clip
    // at its current speed.
    if(hit.collider.gameObject.name == "Marine_gunWalk_M2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M3_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M3_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // The spawned copy of the scene-placed Marine_Troop_gun, with identical steps.
    if(hit.collider.gameObject.name == "Marine_Troop_gun(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M3_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M3_4(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M4_1(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M4_2(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_gunWalk_M4_3(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gunWalk>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // Switches off the Marine_Troop_gun component, so GetComponent expects that script on the
    // gun_look soldier.
    if(hit.collider.gameObject.name == "Marine_Troop_gun_look(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_gun>().enabled=false;
		hit.collider.gameObject.animation.Play ("MG_Die_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    if(hit.collider.gameObject.name == "Marine_Troop_rifle(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
        hit.collider.gameObject.GetComponent<Marine_Troop_rifle>().enabled=false;
		hit.collider.gameObject.animation [ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // The climbing soldier has only Marine_Troop_Climb switched off, then plays the back clip at
    // half speed, like the rifle soldiers.
    if(hit.collider.gameObject.name == "Marine_Troop_Climb(Clone)" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<Marine_Troop_Climb>().enabled=false;
		hit.collider.gameObject.animation [ "Daying_on_back" ].speed = 0.5f;
		hit.collider.gameObject.animation.Play ("Daying_on_back");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }
    // A scene-placed runner. It switches off the agent and EnemyRunAndStop like the spawned
    // runners, but plays the clip named "Daying_on_belt" rather than "MG_Die_on_belt".
    if(hit.collider.gameObject.name == "Marine_Troop_Run" && isDestory == false )
    {
        isDestory = true;
        deathSound();
		hit.collider.gameObject.GetComponent<NavMeshAgent>().enabled=false;
		hit.collider.gameObject.GetComponent<EnemyRunAndStop>().enabled=false;
        hit.collider.gameObject.animation [ "Daying_on_belt" ].speed = 1;
		hit.collider.gameObject.animation.Play("Daying_on_belt");
	    StartCoroutine("Kill",hit.collider.gameObject);
    }

	// Runs on every hit, matched or not and even after isDestory is set, so later hits still reach
	// AddAudio and the base handler.
	AddAudio (hit.point);
	base.OnHit (hit, bullet);
}

/// <summary>
/// Plays enemyDeathSound once through the AudioSource on this GameObject when the "Music"
/// preference allows it.
/// </summary>
void deathSound()
{
 
    // GetInt returns 0 for a missing key, so the sound also plays before "Music" has ever been
    // saved; any other stored value mutes it.
    if (PlayerPrefs.GetInt("Music") == 0)
    {
        // PlayOneShot does not replace a clip already playing on the source, so the death sound
        // can overlap other sounds there.
        audio.PlayOneShot(enemyDeathSound);
    }
}

/// <summary>
/// Started once per kill from OnHit. Nothing happens until the wait ends, so the soldier stays in
/// the scene, playing its death clip, for those 3 seconds.
/// </summary>
IEnumerator Kill(GameObject enemy)
{
	// WaitForSeconds uses scaled time. With Time.timeScale at 0.5 the wait takes 6 real seconds,
	// and at 0 it never ends.
	yield return new WaitForSeconds(3f);
    // The score rises when the body is removed, not when it is hit, so each kill counts about 3
    // seconds late.
    FPSInputController.score++;
    // Destroys the whole GameObject passed in from OnHit, the soldier that was hit, which is not
    // this component's object unless the two are the same.
    Destroy(enemy);
}
}

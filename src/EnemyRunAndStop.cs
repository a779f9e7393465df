/*
 * Empty component; the tests check that a body hit disables it.
 */
using UnityEngine;

public class EnemyRunAndStop : MonoBehaviour {
}

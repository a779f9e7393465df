/*
 * Empty component; the example scene adds one to every target.
 */
using UnityEngine;

public class Marine_Troop_gunWalk : MonoBehaviour {
}

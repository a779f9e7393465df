/*
 * Empty component; tests expect a body hit to disable it.
 */
using UnityEngine;

public class Marine_Parashute : MonoBehaviour {
}

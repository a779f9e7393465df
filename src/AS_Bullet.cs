/*
 * Empty component; hit handlers read only its transform's rotation.
 */
using UnityEngine;

public class AS_Bullet : MonoBehaviour {
}

using UnityEngine;

public class FPSInputController : MonoBehaviour {
	// The player's score: one point for each kill.
	public static int score;
}

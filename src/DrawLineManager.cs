/*
 * Holds a pan offset and an input-lock flag, reached statically once awakened.
 */
using UnityEngine;

public class DrawLineManager : MonoBehaviour {
	public static DrawLineManager instance;
	public Vector2 pointShift;
	public bool lockInput = false;

	void Awake() {
		instance = this;
	}
}

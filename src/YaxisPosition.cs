/*
 * Holds a bar position and five float positions set in the inspector.
 */
using UnityEngine;

public class YaxisPosition : MonoBehaviour {
	public Vector2 bar_pos;
	public float[] pos = new float[5];
}

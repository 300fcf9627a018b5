/*
 * Static, mutable wolf tuning values; Wolf reads WalkSpeed for menu walking.
 */
using UnityEngine;

public class WolfAttributes {

	public static float WalkSpeed = 2f;
	public static float RunSpeed = 6f;
	public static float LookSmoothness = 6f;

}

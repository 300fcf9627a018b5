/*
 * Enumerates three difficulty states: Kill, Headshot and SlowMotion, in that order.
 */
using UnityEngine;

public enum DifficultyState
{
	Kill,
	Headshot,
	SlowMotion
}

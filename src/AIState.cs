/*
 * Enumerates four AI behaviour states, from idle to backing off from the player.
 */
using UnityEngine;

public enum AIState
{
	Idle,
	LookPlayer,
	RunToPlayer,
	BackOff
}

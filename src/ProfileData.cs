/*
 * Enumerates four profile fields: name, code, email and an unlocked index.
 */
using UnityEngine;
public enum ProfileData
{
	Name,
	Code,
	Email,
	UnlockedIndex
}

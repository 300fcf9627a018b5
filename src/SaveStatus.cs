/*
 * Two-value status telling whether something has been saved yet or not.
 */
using UnityEngine;

public enum SaveStatus
{
	NotSaved,
	Saved
}

using UnityEngine;

/// <summary>
/// Used by dfTweenMethods
/// </summary>
public delegate void TweenNotification();

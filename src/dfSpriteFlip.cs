using System;

/// <summary>
/// Flipping options for sprite-based controls
/// </summary>
[Flags]
public enum dfSpriteFlip 
{
	/// <summary>
	/// These are flags, so FlipHorizontal | FlipVertical is 3, a flip on both axes.
	/// </summary>
	None = 0,
	FlipHorizontal = 1,
	FlipVertical = 2
}

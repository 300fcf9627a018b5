/*
 * Bit flags so mouse buttons combine; for example, Left|Right is 3.
 */
using System;

[Flags]
public enum dfMouseButtons
{
	None = 0,
	Left = 1,
	Right = 2,
	Middle = 4
}

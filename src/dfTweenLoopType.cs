/// <summary>
/// Tween repeat modes: play once, loop, or ping-pong back and forth.
/// </summary>
public enum dfTweenLoopType
{
	Once,
	Loop,
	PingPong
}

/// <summary>
/// Two ways a progress fill is drawn: Stretch or Fill.
/// </summary>
public enum dfProgressFillMode
{
	Stretch,
	Fill
}

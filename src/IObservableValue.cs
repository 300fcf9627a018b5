/// <summary>
/// Defines the contract for a class containing an observable value
/// (eg, a value with a flag indicating whether it has changed)
/// </summary>
public interface IObservableValue
{
	/// <summary>
	/// Returns the value for the observed property
	/// </summary>
	object Value { get; }

	/// <summary>
	/// Returns <b>true</b> if the value for the observed property has changed
	/// </summary>
	bool HasChanged { get; }

}

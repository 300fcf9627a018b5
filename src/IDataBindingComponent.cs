/// <summary>
/// Defines the contract for any IDataBindingComponent implementation
/// </summary>
public interface IDataBindingComponent
{

	/// <summary>
	/// Activates the IDataBindingComponent
	/// </summary>
	void Bind();

	/// <summary>
	/// Perform any cleanup
	/// </summary>
	void Unbind();

}

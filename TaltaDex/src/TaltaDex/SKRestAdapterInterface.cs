namespace TaltaDex
{
	/// <summary>
	/// Marks the REST adapters that RestCallback reports from.
	/// </summary>
	public interface SKRestAdapterInterface
	{
	}
}

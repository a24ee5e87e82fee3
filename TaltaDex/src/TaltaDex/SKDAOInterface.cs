namespace TaltaDex
{
	/// <summary>
	/// Marks the static data access classes.
	/// </summary>
	public interface SKDAOInterface
	{
	}
}

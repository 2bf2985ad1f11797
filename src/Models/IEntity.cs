namespace Models
{
	/// <summary>
	/// Common type of every entity; the DALCs return and receive their rows through it.
	/// </summary>
	public interface IEntity
	{
	}
}

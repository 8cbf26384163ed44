namespace Gentle.Framework
{
	/// <summary>
	/// Operators that join the two items of an <see cref="Expression"/>.
	/// </summary>
	public enum Operator
	{
		/// <summary>
		/// The left item equals the right item.
		/// </summary>
		Equals
	}
}

namespace Gentle.Framework
{
	/// <summary>
	/// A column, known by its name.
	/// </summary>
	public class Field : AliasedItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Field"/> class.
		/// </summary>
		/// <param name="name">The column name.</param>
		public Field(string name) : base(name) {}
	}
}

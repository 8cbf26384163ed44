namespace Gentle.Framework
{
	/// <summary>
	/// A query item known by a name and, optionally, an alias.
	/// </summary>
	public class AliasedItem : QueryItem
	{
		private string _name;
		private string _alias;

		/// <summary>
		/// Initializes a new instance of the <see cref="AliasedItem"/> class without an alias.
		/// </summary>
		/// <param name="name">The name.</param>
		public AliasedItem(string name) : this(name, null) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="AliasedItem"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="alias">The alias.</param>
		public AliasedItem(string name, string alias)
		{
			_name = name;
			_alias = alias;
		}

		/// <summary>
		/// Gets the name.
		/// </summary>
		public string Name
		{
			get { return _name; }
		}

		/// <summary>
		/// Gets the alias, or null when there is none.
		/// </summary>
		public string Alias
		{
			get { return _alias; }
		}
	}
}

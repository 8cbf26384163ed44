namespace Gentle.Framework
{
	/// <summary>
	/// The base of everything a query holds: fields, tables, parameters and expressions.
	/// </summary>
	public abstract class QueryItem
	{
	}
}

namespace Gentle.Framework
{
	/// <summary>
	/// The value that a criteria compares a field with.
	/// </summary>
	public class Parameter : QueryItem
	{
		private object _value;

		/// <summary>
		/// Initializes a new instance of the <see cref="Parameter"/> class.
		/// </summary>
		/// <param name="value">The value.</param>
		public Parameter(object value)
		{
			_value = value;
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		public object Value
		{
			get { return _value; }
		}
	}
}

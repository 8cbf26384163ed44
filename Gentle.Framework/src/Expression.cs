namespace Gentle.Framework
{
	/// <summary>
	/// Two query items joined by an operator. Since an expression is itself a
	/// <see cref="QueryItem"/>, expressions can be nested.
	/// </summary>
	public class Expression : QueryItem
	{
		private QueryItem _leftItem;
		private Operator _operator;
		private QueryItem _rightItem;

		/// <summary>
		/// Initializes a new instance of the <see cref="Expression"/> class.
		/// </summary>
		/// <param name="leftItem">Left item.</param>
		/// <param name="op">Op.</param>
		/// <param name="rightItem">Right item.</param>
		public Expression(QueryItem leftItem, Operator op, QueryItem rightItem)
		{
			_leftItem = leftItem;
			_operator = op;
			_rightItem = rightItem;
		}

		/// <summary>
		/// Gets the left item.
		/// </summary>
		public QueryItem LeftItem
		{
			get { return _leftItem; }
		}

		/// <summary>
		/// Gets the operator.
		/// </summary>
		public Operator Operator
		{
			get { return _operator; }
		}

		/// <summary>
		/// Gets the right item.
		/// </summary>
		public QueryItem RightItem
		{
			get { return _rightItem; }
		}
	}
}

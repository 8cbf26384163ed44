using System;
using System.Collections;

namespace Gentle.Framework
{
	/// <summary>
	/// A Criteria expression is a conditional statement that can be used in
	/// where clauses and join conditions.  Since it implements Expression, 
	/// Criteria instances can be nested to create complex expression trees.
	/// </summary>
	public class Criteria : Expression
	{
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Criteria"/> class.
        /// </summary>
        /// <param name="leftItem">Left item.</param>
        /// <param name="op">Op.</param>
        /// <param name="rightItem">Right item.</param>
		public Criteria(QueryItem leftItem, Operator op, QueryItem rightItem) : base(leftItem, op, rightItem) {}

        /// <summary>
        /// Paramized create function that would return the Equal criteria for the condition.
        /// </summary>
        /// <param name="leftItem">Left item.</param>
        /// <param name="rightItem">Right item.</param>
        public static Criteria Equals(QueryItem leftItem, QueryItem rightItem)
        {
            // With two QueryItem arguments a call binds here; with other argument types it falls
            // back to object.Equals and yields a bool, not a Criteria.
            return new Criteria(leftItem, Operator.Equals, rightItem);
        }

        /// <summary>
        /// Create function for a Like criteria; not implemented, always returns null.
        /// </summary>
        /// <param name="leftItem">Left item.</param>
        /// <param name="match">Match.</param>
        public static Criteria Like(QueryItem leftItem, string match)
        {
            return null;
        }

        /// <summary>
        /// Create function for a Between criteria; not implemented, always returns null.
        /// </summary>
        /// <param name="field">Field.</param>
        /// <param name="leftValue">Left value.</param>
        /// <param name="rightValue">Right value.</param>
        public static Criteria Between(Field field, object leftValue, object rightValue)
        {
            return null;
        }
    
        /// <summary>
        /// Create function for an In criteria; not implemented, always returns null.
        /// </summary>
        /// <param name="field">Field.</param>
        /// <param name="objects">Objects.</param>
        /// <param name="matchPropertyName">Match property name.</param>
        public static Criteria In(Field field, IList objects, string matchPropertyName)
        {
            return null;
        }

        /// <summary>
        /// Create function for an In criteria; not implemented, always returns null.
        /// </summary>
        /// <param name="field">Field.</param>
        /// <param name="matchValues">Match values.</param>
        public static Criteria In(Field field, object[] matchValues)
        {
            return null;
        }

        /// <summary>
        /// Create function for a Custom criteria; not implemented, always returns null.
        /// </summary>
        /// <param name="sql">Sql.</param>
        public static Criteria Custom(string sql)
        {
            return null;
        }

        /// <summary>
        /// A Criteria's LeftField is the LeftItem cast as a Field, or null if not a field.
        /// </summary>
        /// <value>The left field.</value>
		public Field LeftField 
		{
			get
			{
				// The "as" cast gives null rather than throwing when LeftItem is some other kind
				// of QueryItem, so callers must check for null.
				return LeftItem as Field;
			}
		}

        /// <summary>
        /// A Criteria's RightField is the RightItem cast as a Field, or null if not a field.
        /// </summary>
        /// <value>The right field.</value>
        public Field RightField
        {
            get
            {
                // RightField and Parameter both read RightItem, so which of them is non-null
                // depends on the type of the right operand.
                return RightItem as Field;
            }
        }

        /// <summary>
        /// A Criteria's Parameter is the RightItem cast as a Parameter, or null if not a Parameter.
        /// </summary>
        /// <value>The parameter.</value>
        public Parameter Parameter
        {
            get
            {
                // Only the right side is examined; a Parameter passed as the left operand is never
                // returned here.
                return RightItem as Parameter;
            }
        }
	}
}

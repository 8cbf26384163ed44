/*
 * Builds SQL expression text for a database dialect: each method wraps the given column or
 * expression strings in a function call or operator and returns the text, without running
 * anything. Virtual members give a common default syntax that a provider can override. Replace,
 * CharIndex, most date arithmetic and the server-time members are abstract and must come from a
 * subclass. The int overload of DateAdd forwards to the string overload, so a subclass writes date
 * arithmetic once.
 */
using System;


namespace Gentle.Framework
{
	/// <summary>
	/// <c>GentleProvider</c> now is still a base class.
	/// </summary>
    public abstract class GentleProviderFunction: IProviderFunction
    {
        /// <summary>
        /// Converts to char.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <returns>char's value.</returns>
        public abstract string ToChar(string field);

        /// <summary>
        /// By default no conversion is written and the field text is returned unchanged.
        /// </summary>
        public virtual string ToInteger(string field)
        {
            return field;
        }

        /// <summary>
        /// Operands are placed on either side of &amp; with no parentheses added, so compound
        /// operands need their own.
        /// </summary>
        public virtual string BitAnd(string field1, string field2)
        {
            return String.Format("{0}&{1}", field1, field2);
        }

        public virtual string BitOr(string field1, string field2)
        {
            return String.Format("{0}|{1}", field1, field2);
        }
        /// <summary>
        /// Quotes the content.
        /// </summary>
        /// <param name="content">The content.</param>
        /// <returns>quote value</returns>
        public virtual string Quote(string content)
        {
            return Quote(content, true);
        }

        /// <summary>
        /// Single quotes are doubled before the optional wrapping, so O'Neil becomes 'O''Neil', or
        /// O''Neil when needStringQuote is false.
        /// </summary>
        public virtual string Quote(string content, bool needStringQuote)
        {
            string newcontent = content.Replace("'", "''");
            if (needStringQuote)
            {
                newcontent = String.Format("'{0}'", newcontent);
            }
            return newcontent;
        }

        /// <summary>
        /// expression must already be a condition; inputs a&gt;0, 1 and 0 give case when a&gt;0
        /// then 1 else 0 end.
        /// </summary>
        public virtual string Case(string expression, string field1, string field2)
        {
            return String.Format("case when {0} then {1} else {2} end", expression, field1, field2);
        }

        public virtual string IsNull(string field1, string field2)
        {
            return String.Format("isnull({0},{1})", field1, field2);
        }

        /// <summary>
        /// Joins the parts with +, so Concat("a","b","c") gives a+b+c; with no extra fields only
        /// field1 is returned.
        /// </summary>
        public virtual string Concat(string field1, params string[] fields)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder(field1);
            for (int i = 0; i < fields.Length; i++)
            {
                strBuilder.Append(String.Format("+{0}", fields[i]));
            }
            return strBuilder.ToString();
        }

        public virtual string LeftTrim(string field)
        {
            return String.Format("ltrim({0})", field);
        }

        public virtual string RightTrim(string field)
        {
            return String.Format("rtrim({0})", field);
        }

        public virtual string Trim(string field)
        {
            return String.Format("trim({0})", field);
        }
        
        public virtual string Length(string field)
        {
            return String.Format("len({0})", field);
        }

        public virtual string Lower(string field)
        {
            return String.Format("lower({0})", field);
        }

        public virtual string Upper(string field)
        {
            return String.Format("upper({0})", field);
        }
        
        /// <summary>
        /// start and length are written as literal numbers, so SubString("name",1,3) gives
        /// substring(name,1,3).
        /// </summary>
        public virtual string SubString(string field, int start, int length)
        {
            return String.Format("substring({0},{1},{2})", field, start, length);
        }
        
        public virtual string Round(string field, int length)
        {
            return String.Format("round({0},{1})", field, length);
        }
        
        public virtual string Floor(string field)
        {
            return String.Format("floor({0})", field);
        }

        public abstract string Replace(string field, string oitem, string nitem);

        public abstract string CharIndex(string field, string item, int start);
        
        public virtual string DateAdd(DatePart datepart, int number, string datefield)
        {
            // number.ToString() lets an int offset such as 5 reuse the abstract string overload as
            // "5".
            return DateAdd(datepart, number.ToString(), datefield);
        }

        public virtual string Year(string field)
        {
            return String.Format("year({0})", field);
        }

        public virtual string Month(string field)
        {
            return String.Format("month({0})", field);
        }

        public virtual string Day(string field)
        {
            return String.Format("day({0})", field);
        }

        public virtual string Hour(string field)
        {
            return String.Format("hour({0})", field);
        }

        public virtual string Minute(string field)
        {
            return String.Format("minute({0})", field);
        }

        public abstract string Sysdate { get;}

        public abstract string Truncate(string datefield);
        
        public abstract string DateAdd(DatePart datepart, string numberExpression, string datefield);
        
        public abstract string DateDiff(DatePart datepart, string startdate, string enddate);
        
        public abstract string WeekDay(string field);
        
        public abstract string ServerTimeSql {get;}
    }
}

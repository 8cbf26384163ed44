namespace Gentle.Framework
{
	/// <summary>
	/// Writes SQL function text for one database dialect.
	/// </summary>
	public interface IProviderFunction
	{
		/// <summary>Converts to char.</summary>
		string ToChar(string field);

		/// <summary>Converts to integer.</summary>
		string ToInteger(string field);

		/// <summary>Bitwise and of two operands.</summary>
		string BitAnd(string field1, string field2);

		/// <summary>Bitwise or of two operands.</summary>
		string BitOr(string field1, string field2);

		/// <summary>Quotes the content.</summary>
		string Quote(string content);

		/// <summary>Escapes the content, and quotes it when needStringQuote is true.</summary>
		string Quote(string content, bool needStringQuote);

		/// <summary>field1 when the expression holds, else field2.</summary>
		string Case(string expression, string field1, string field2);

		/// <summary>field2 when field1 is null, else field1.</summary>
		string IsNull(string field1, string field2);

		/// <summary>Concatenates field1 and the fields.</summary>
		string Concat(string field1, params string[] fields);

		/// <summary>Trims the left side.</summary>
		string LeftTrim(string field);

		/// <summary>Trims the right side.</summary>
		string RightTrim(string field);

		/// <summary>Trims both sides.</summary>
		string Trim(string field);

		/// <summary>Length of the text.</summary>
		string Length(string field);

		/// <summary>Lower case text.</summary>
		string Lower(string field);

		/// <summary>Upper case text.</summary>
		string Upper(string field);

		/// <summary>Part of the text.</summary>
		string SubString(string field, int start, int length);

		/// <summary>Rounds to length decimals.</summary>
		string Round(string field, int length);

		/// <summary>Rounds down.</summary>
		string Floor(string field);

		/// <summary>Replaces oitem with nitem in the field.</summary>
		string Replace(string field, string oitem, string nitem);

		/// <summary>Position of item in the field, searching from start.</summary>
		string CharIndex(string field, string item, int start);

		/// <summary>Adds number dateparts to the date.</summary>
		string DateAdd(DatePart datepart, int number, string datefield);

		/// <summary>Adds numberExpression dateparts to the date.</summary>
		string DateAdd(DatePart datepart, string numberExpression, string datefield);

		/// <summary>Year of the date.</summary>
		string Year(string field);

		/// <summary>Month of the date.</summary>
		string Month(string field);

		/// <summary>Day of the date.</summary>
		string Day(string field);

		/// <summary>Hour of the date.</summary>
		string Hour(string field);

		/// <summary>Minute of the date.</summary>
		string Minute(string field);

		/// <summary>Expression text for the current date and time.</summary>
		string Sysdate { get; }

		/// <summary>The date with its time of day cut off.</summary>
		string Truncate(string datefield);

		/// <summary>Dateparts between startdate and enddate.</summary>
		string DateDiff(DatePart datepart, string startdate, string enddate);

		/// <summary>Day of the week of the date.</summary>
		string WeekDay(string field);

		/// <summary>Full SQL text for reading the server time.</summary>
		string ServerTimeSql { get; }
	}
}

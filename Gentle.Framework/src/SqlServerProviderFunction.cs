using System;


namespace Gentle.Framework
{
	/// <summary>
	/// SQL function text for Microsoft SQL Server (T-SQL).
	/// </summary>
    public class SqlServerProviderFunction : GentleProviderFunction
    {
        /// <summary>
        /// Converts to char.
        /// </summary>
        public override string ToChar(string field)
        {
            return String.Format("convert(varchar,{0})", field);
        }

        /// <summary>
        /// Replaces oitem with nitem in the field.
        /// </summary>
        public override string Replace(string field, string oitem, string nitem)
        {
            return String.Format("replace({0},{1},{2})", field, oitem, nitem);
        }

        /// <summary>
        /// T-SQL takes what to find first: charindex(item,field,start).
        /// </summary>
        public override string CharIndex(string field, string item, int start)
        {
            return String.Format("charindex({0},{1},{2})", item, field, start);
        }

        /// <summary>
        /// The current date and time.
        /// </summary>
        public override string Sysdate
        {
            get { return "getdate()"; }
        }

        /// <summary>
        /// The date with its time of day cut off.
        /// </summary>
        public override string Truncate(string datefield)
        {
            return String.Format("convert(datetime,convert(varchar(10),{0},120))", datefield);
        }

        /// <summary>
        /// The datepart is written by its name in lower case, which is T-SQL's own name for it.
        /// </summary>
        public override string DateAdd(DatePart datepart, string numberExpression, string datefield)
        {
            return String.Format("dateadd({0},{1},{2})", datepart.ToString().ToLower(), numberExpression, datefield);
        }

        /// <summary>
        /// Dateparts between startdate and enddate, the datepart named as in DateAdd.
        /// </summary>
        public override string DateDiff(DatePart datepart, string startdate, string enddate)
        {
            return String.Format("datediff({0},{1},{2})", datepart.ToString().ToLower(), startdate, enddate);
        }

        /// <summary>
        /// Day of the week of the date.
        /// </summary>
        public override string WeekDay(string field)
        {
            return String.Format("datepart(weekday,{0})", field);
        }

        /// <summary>
        /// Full SQL text for reading the server time.
        /// </summary>
        public override string ServerTimeSql
        {
            get { return "select getdate()"; }
        }
    }
}

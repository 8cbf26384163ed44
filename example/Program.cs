using System;
using System.Xml;
using Gentle.Framework;

namespace Gentle.Example
{
	/// <summary>
	/// Shows each job of the library: an encrypted connection string, a criteria, a table
	/// and SQL Server function text.
	/// </summary>
	public class Program
	{
		/// <summary>
		/// Takes a configuration file, a connection string, a field name and a value.
		/// </summary>
		public static int Main(string[] args)
		{
			if (args.Length < 4)
			{
				Console.Error.WriteLine("usage: Example <config file> <connection string> <field> <value>");
				return 1;
			}

			XmlDocument doc = new XmlDocument();
			doc.Load(args[0]);
			XmlGentleConfig config = new XmlGentleConfig(doc);
			config.SetConnectString(args[1], true);
			config.Save(args[0]);
			// Load the file afresh to show what it now holds and what is read back from it.
			doc = new XmlDocument();
			doc.Load(args[0]);
			config = new XmlGentleConfig(doc);
			Console.WriteLine("File:             {0}", config);
			Console.WriteLine("ConnectionString: {0}", config.ConnectionString);
			Console.WriteLine("IsEncrypted:      {0}", config.IsEncrypted);

			Criteria criteria = Criteria.Equals(new Field(args[2]), new Parameter(args[3]));
			Console.WriteLine("Criteria:         {0} {1} {2}", criteria.LeftField.Name, criteria.Operator, criteria.Parameter.Value);
			Table table = new Table("Orders", "o");
			Console.WriteLine("Table:            {0} as {1}", table.Name, table.Alias);

			IProviderFunction functions = new SqlServerProviderFunction();
			Console.WriteLine("DateAdd:          {0}", functions.DateAdd(DatePart.Day, 3, args[2]));
			Console.WriteLine("ToChar:           {0}", functions.ToChar(args[2]));
			Console.WriteLine("Upper:            {0}", functions.Upper(args[2]));
			Console.WriteLine("Quote:            {0}", functions.Quote(args[3]));
			return 0;
		}
	}
}

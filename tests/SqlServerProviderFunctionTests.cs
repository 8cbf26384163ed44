/*
 * Pins the exact T-SQL text that SqlServerProviderFunction writes through IProviderFunction:
 * lower-case datepart names, doubled quotes, plus-joined concatenation and charindex order.
 */
using Gentle.Framework;
using Xunit;

namespace Gentle.Tests
{
	public class SqlServerProviderFunctionTests
	{
		private IProviderFunction _functions = new SqlServerProviderFunction();

		[Fact]
		public void DateAddWritesTheDialectsText()
		{
			// DatePart.Day is written as "day" by ToString().ToLower().
			Assert.Equal("dateadd(day,3,OrderDate)", _functions.DateAdd(DatePart.Day, 3, "OrderDate"));
			Assert.Equal("datediff(minute,a,b)", _functions.DateDiff(DatePart.Minute, "a", "b"));
		}

		[Fact]
		public void QuoteDoublesSingleQuotes()
		{
			Assert.Equal("'O''Brien'", _functions.Quote("O'Brien"));
			Assert.Equal("O''Brien", _functions.Quote("O'Brien", false));
		}

		[Fact]
		public void ConcatJoinsWithPlus()
		{
			Assert.Equal("a+b+c", _functions.Concat("a", "b", "c"));
			Assert.Equal("a", _functions.Concat("a"));
		}

		[Fact]
		public void CharIndexPutsWhatToFindFirst()
		{
			// The item comes in already quoted and is placed as given.
			Assert.Equal("charindex('x',Name,1)", _functions.CharIndex("Name", "'x'", 1));
		}
	}
}

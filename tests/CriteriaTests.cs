/*
 * Checks that Criteria.Equals keeps the exact field and parameter it gets and leaves RightField
 * null for a parameter, and that a criteria nests as another's left item, where LeftField then
 * reads null.
 */
using Gentle.Framework;
using Xunit;

namespace Gentle.Tests
{
	public class CriteriaTests
	{
		[Fact]
		public void EqualsComparesAFieldWithAParameterAndNests()
		{
			Field name = new Field("Name");
			Criteria criteria = Criteria.Equals(name, new Parameter("Bob"));

			Assert.Same(name, criteria.LeftField);
			Assert.Equal("Bob", criteria.Parameter.Value);
			Assert.Null(criteria.RightField);
			Assert.Equal(Operator.Equals, criteria.Operator);

			Criteria outer = Criteria.Equals(criteria, new Field("Other"));
			Assert.Same(criteria, outer.LeftItem);
			Assert.Null(outer.LeftField);
			Assert.Equal("Other", outer.RightField.Name);
		}
	}
}

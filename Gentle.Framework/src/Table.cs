/*
 * Represents a table by name, passing the name and an optional alias unchanged to AliasedItem
 * constructors.
 */
namespace Gentle.Framework
{
    public class Table : AliasedItem
    {
        public Table(string name)
            : base(name)
        {
        }

        public Table(string name, string alias)
            : base(name, alias)
        {
        }
    }
}

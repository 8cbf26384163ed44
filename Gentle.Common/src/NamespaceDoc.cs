namespace Gentle.Common
{
	/// <summary>
	/// The Common namespace of Gentle.NET
	/// </summary>
	/// <remarks>
	/// Contains code common to Gentle and it's users.
	/// Most classes are (and should be) split in an interface named 
	/// like this class and an implementation of that interface. If code should
	/// be usable by external persons, use the interface if this fits the design
	/// purposes. If something should be changed in the implementation that maybe
	/// breaks compatibility, it's usually safer to not rely on implementation classes.
	/// </remarks>
	public class NamespaceDoc
	{}
}

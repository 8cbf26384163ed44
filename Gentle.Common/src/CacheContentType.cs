namespace Gentle.Common
{
	/// <summary>
	/// Type of content maintained by the cache.
	/// </summary>
	public enum CacheContentType
	{
		/// <summary>
		/// List of object values instances
		/// </summary>
		Query,
		
		/// <summary>
		/// Instance of an object
		/// </summary>
		Entity
	}
}

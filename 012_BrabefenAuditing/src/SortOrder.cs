namespace Brabefen.Auditing
{
    /// <summary>
    /// Represents a log entry sort order.
    /// </summary>
    public enum SortOrder : short
	{
        /// <summary>
        /// None asks for no explicit ordering; the values are short to match LogField.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies ascending sort order.
        /// </summary>
        Ascending = 1,

        /// <summary>
        /// Specifies descending sort order.
        /// </summary>
        Descending = 2
	}
}

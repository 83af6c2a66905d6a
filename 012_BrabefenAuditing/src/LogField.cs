namespace Brabefen.Auditing
{
    public enum LogField : short
    {
        /// <summary>
        /// None means no sort field; the numbers are used in sort requests, so they must stay
        /// fixed.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies a Category property.
        /// </summary>
        Category = 1,

        /// <summary>
        /// Specifies a Level property.
        /// </summary>
        Level = 2,

        /// <summary>
        /// Specifies a Date property.
        /// </summary>
        Date = 3,

        /// <summary>
        /// Specifies a UserName property.
        /// </summary>
        UserName = 4,

        /// <summary>
        /// Specifies a Computer property.
        /// </summary>
        Computer = 5,

        /// <summary>
        /// Specifies a Method property.
        /// </summary>
        Method = 6,

        /// <summary>
        /// Specifies a IsTagged property.
        /// </summary>
        IsTagged = 7
    }
}

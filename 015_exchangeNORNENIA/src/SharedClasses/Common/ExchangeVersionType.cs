namespace SharedClasses.Common
{
	/// <summary>
	/// The EWS schema versions, in schema order.
	/// </summary>
	public enum ExchangeVersionType
	{
		Exchange2007,
		Exchange2007_SP1,
		Exchange2010,
		Exchange2010_SP1,
		Exchange2010_SP2,
		Exchange2013,
		Exchange2013_SP1
	}
}

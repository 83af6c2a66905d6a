namespace Nornenia.Data
{
	/// <summary>
	/// Engine-neutral field types; the NorneniaDBCommand conversion methods map them to each
	/// provider's type.
	/// </summary>
	public enum FieldType
	{
		INTEGER, LONGINT, FLOAT, BOOLEAN, VARCHAR, NVARCHAR, CHAR, NCHAR, DATE, SMALLDATE, TEXT, SMALLINT, CURSOR		
	}
}

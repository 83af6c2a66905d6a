using System.ComponentModel;

namespace Nornenia.UI
{
	/// <summary>
	/// Image index converter for the property grid.
	/// </summary>
	public class IndexConverter : Int32Converter
	{
	}
}

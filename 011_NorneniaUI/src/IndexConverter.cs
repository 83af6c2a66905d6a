using System;
using System.ComponentModel;
using System.Globalization;

namespace Nornenia.UI
{
	/// <summary>
	/// Image index converter for the property grid: -1 (no image) is shown and typed as "(none)".
	/// </summary>
	public class IndexConverter : Int32Converter
	{
		private const string _none = "(none)";

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string && string.Equals(((string)value).Trim(), _none, StringComparison.OrdinalIgnoreCase))
				return -1;
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is int && (int)value == -1)
				return _none;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}

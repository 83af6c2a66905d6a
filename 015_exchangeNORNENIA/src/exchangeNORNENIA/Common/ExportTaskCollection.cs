/*
 * Serializable list of strings with no behaviour beyond List<string>.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable]
	public class ExportTaskCollection : List<string>
	{
		public ExportTaskCollection()
		{
		}
	}
}

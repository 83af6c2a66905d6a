/*
 * Serializable list of strings with no behaviour beyond List<string>.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Extensions
{
	[Serializable]
	public class DAFolderCollection : List<string>
	{
		public DAFolderCollection()
		{
		}
	}
}

/*
 * Serializable list of export results; GetResult scans it in order and returns the first entry
 * whose GUID (case-sensitive) and version match, or null.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	/// <summary>
	/// Represents a collection of extraction results
	/// </summary>
	[Serializable]
	public class ExportDocumentResultCollection : List<ExportDocumentResult>
	{
		public ExportDocumentResultCollection()
		{
		}
		public ExportDocumentResult GetResult(string docguid, int docversion)
		{
			foreach (var result in this)
			{
				// Two null GUIDs compare equal, so a null docguid finds an entry whose GUID is
				// unset.
				if (string.Compare(result.DOCGUID , docguid) == 0 && result.DocVersion == docversion)
					return result;
			}
			return null;
		}
	}
}

/*
 * Serializable list of ExportDocumentInfo items with a linear lookup by document GUID and version.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	[Serializable]
	public class ExportDocumentInfoCollection : List<ExportDocumentInfo>
	{
		public ExportDocumentInfoCollection()
		{
		}

		public bool ContainsDocument(string docguid, int version)
		{
			foreach (ExportDocumentInfo ed in this)
			{
				// The GUID match is case-sensitive, and version -1 matches only entries stored
				// with -1.
				if (string.Compare(ed.DOCGUID , docguid) == 0 && ed.DocVersion == version)
					return true;
			}
			return false;
		}
	}
}

using System;

namespace exchangeNORNENIA.Common
{
	/// <summary>
	/// Represents the result of the extraction of a specific document as identified
	/// by its GUID and its version.
	/// </summary>
	[System.Serializable]
	public class ExportDocumentResult
	{
		// Document GUID
		private string _docguid;
		// Extraction return code as specified in ExportCode class.
		private int _code;
		// The specific document version extracted.
		private int _docVersion = -1;
	
		// A result message from the operation. It is only populated when there was an error. Null or empty string otherwise.
		private string _error = string.Empty;

		/// <summary>
		/// Code stays 0 with this constructor.
		/// </summary>
		public ExportDocumentResult()
		{
		}

		/// <summary>
		/// Sets the code to 1 with no error.
		/// </summary>
		public ExportDocumentResult(string docguid, int docVersion)
		{
			_docguid = docguid;
			_docVersion = docVersion;
			_code = 1;
		}

		/// <summary>
		/// The error text is stored as given and may be null.
		/// </summary>
		public ExportDocumentResult(string docguid, int docVersion, int code, string error)
		{
			_docguid = docguid;
			_docVersion = docVersion;
			_code = code;
			_error = error;
		}

		public string DOCGUID
		{
			get
			{
				return _docguid;
			}
			set
			{
				_docguid = value;
			}
		}

		public int DocVersion
		{
			get
			{
				return _docVersion;
			}
			set
			{
				_docVersion = value;
			}
		}

		public int Code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}

		public string Error
		{
			get
			{
				return _error;
			}
			set
			{
				_error = value;
			}
		}
	}
}

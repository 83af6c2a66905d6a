/*
 * A serializable pair of URL and result code, and a list of them; a new result starts with an
 * empty URL and code -1 until a caller sets them.
 */
using System.Collections.Generic;

namespace exchangeNORNENIA.Extensions
{
	[System.Serializable]
	public class ExpDAResultCollection : List<ExpDAResult>
	{
		public ExpDAResultCollection()
		{
		}
	}

	[System.Serializable]
	public class ExpDAResult
	{
		private string _url = string.Empty;
		private short _resultCode = -1;

		public ExpDAResult()
		{}

		public string URL
		{
			get
			{
				return _url;
			}
			set
			{
				_url = value;
			}
		}

		public short ResultCode
		{
			get
			{
				return _resultCode;
			}
			set
			{
				_resultCode = value;
			}
		}
	}
}

using System;

namespace exchangeNorneniaOwaNetMvc.Models
{
	/// <summary>
	/// Class Global app
	/// </summary>
	public sealed class GlobalApp
	{
		public static readonly GlobalApp GetInstance = new GlobalApp();

		/// <summary>
		/// These defaults are the standard server variable names and are used when the matching
		/// config keys are absent.
		/// </summary>
		private string _serverVariablesHTTP_HOST = "HTTP_HOST";
		private string _serverVariablesHTTPS = "HTTPS";

		/// <summary>
		/// Create instance and assing the configurations
		/// </summary>
		private GlobalApp()
		{
			try
			{
				LoadApp();
			}
			catch (Exception e)
			{
				TraceWriter.Error(this, "GlobalApp >> Failed to load configuration",e);
			}
		}

		/// <summary>
		/// Load configuration from the web configuration
		/// </summary>
		private void LoadApp()
		{
			try
			{
				string strVar = ConfigReader.GetKey("SERVERVARIABLES_HTTP_HOST");
				// Only a null value keeps the default; since ConfigReader can return an empty
				// string, an empty setting replaces the default with empty.
				if(strVar!=null)
				{
					_serverVariablesHTTP_HOST = strVar;
				}

				strVar = ConfigReader.GetKey("SERVERVARIABLES_HTTPS");
				if(strVar!=null)
				{
					_serverVariablesHTTPS = strVar;
				}

			}
			catch (Exception )
			{
			}
		}


		#region Properties

		/// <summary>
		/// Configuration parameter, HTTP_HOST
		/// </summary>
		public string ServerVariablesHTTP_HOST
		{
			get{return _serverVariablesHTTP_HOST;}
			set{_serverVariablesHTTP_HOST = value;}
		}
		
		/// <summary>
		/// Serverwariables HTTPS
		/// </summary>
		public string ServerVariablesHTTPS
		{
			get{return this._serverVariablesHTTPS;}
			set{_serverVariablesHTTPS = value;}
		}

		#endregion
	}
}

using System;
using System.IO;
using System.Web;
using Microsoft.Win32;
using System.Reflection;
using System.Resources;
using System.Globalization;

namespace exchangeNorneniaOwaNetMvc.Models{
	/// <summary>
	/// Summary description for ExchangePropertyBase.
	/// </summary>
	public abstract class ExchPropertyBase:IExchProperty{
		protected static readonly string MsiInstallPathRegistry="MsiInstallPath";

		private static readonly string _resourceName = "Microsoft.Exchange.Clients.Strings";
		private static readonly string _resourceDllName = _resourceName+".resources.dll";
		private static readonly string _idsEnumTypeName =string.Format( "{0}+IDs",_resourceName);
		private static readonly string _localizedStringMethodName="GetLocalizedString";

		/// <summary>
		/// Exchange Setup Registry
		/// </summary>
		public abstract string ExchangeSetupRegistry{
			get;
		}

		/// <summary>
		/// OWA Bin installation path
		/// </summary>
		public abstract string OwaBinDirPath{
			get;
		}

		/// <summary>
		/// Exchange installation path
		/// </summary>
		public string ExchangePath{
			get{
				return GetExchangePath(ExchangeSetupRegistry);
			}
		}

		/// <summary>
		/// Get the Exchange installation path from registry
		/// </summary>
		/// <returns>Path of OWA</returns>
		public static string GetExchangePath(string exchangeSetupRegistry)
		{
			try
			{
				// A missing registry key gives an empty path, as does a read error, which is
				// logged.
				using (RegistryKey localMachineKey = Registry.LocalMachine.OpenSubKey(exchangeSetupRegistry))
				{
					if (localMachineKey == null)
					{
						return string.Empty;
					}
					return (string) localMachineKey.GetValue(MsiInstallPathRegistry);
				}
			}
			catch(Exception e)
			{
				TraceWriter.Error("GetExchangePath",e);
			}
			return string.Empty;
		}

		/// <summary>
		/// get localized "string for the given key
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public string GetLocalizedString(string key)
		{
			return (string) ReflectionUtil
				.RunStaticMethodWithEnumParameter(_resourceName, _resourceName, _idsEnumTypeName, _localizedStringMethodName, key);
		}

		/// <summary>
		/// Get the localized string 
		/// </summary>
		/// <param name="key">the key Ex: Delete</param>
		/// <returns>Returns the localized string in the current user preferedculture</returns>
		public string GetResourceString(string key)
		{			
			string strcultureName = MailboxUtil.CurrentUserUICulture;
			string strresource = string.Empty;
			// English cultures skip the satellite assembly and use the default localized strings;
			// an empty culture goes through the satellite path and falls back there.
			if( !string.IsNullOrEmpty(strcultureName) && strcultureName.StartsWith("en"))	
			{
				strresource = GetLocalizedString(key);
				return strresource;
			}
			try
			{
				strresource = GetResourceString(key, strcultureName);
			}
			catch(Exception e)
			{
				TraceWriter.Error("GetResourceString >> "+strcultureName, e);
				strresource = GetLocalizedString(key);
			}
			return strresource;
		}

		/// <summary>
		/// Return the resource string for the language
		/// </summary>
		/// <param name="key"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public string GetResourceString(string key, string culture)
		{
			ResourceManager rm = new ResourceManager(_resourceName+"."+getCultureLanguage(culture), findOwaResourceAssembly(culture));
			return rm.GetString(key);
		}

		/// <summary>
		/// Find the resource assembly on the OWA path
		/// </summary>
		/// <param name="culture"></param>
		/// <returns></returns>
		private Assembly findOwaResourceAssembly(string culture)
		{
			// Satellite assemblies are loaded from a subfolder per language under the OWA bin
			// folder, e.g. "...\Owa\Bin\de\Microsoft.Exchange.Clients.Strings.resources.dll".
			return Assembly.LoadFrom(Path.Combine(Path.Combine(OwaBinDirPath,getCultureLanguage(culture)),_resourceDllName));
		}

		/// <summary>
		/// Get the OWA supported language culture
		/// </summary>
		/// <param name="culture"></param>
		/// <returns></returns>
		private static string getCultureLanguage(string culture)
		{
			// Chinese, Portuguese and Serbian keep their region part because their resource
			// folders are region-specific; zh-tw maps to zh-hk and the other listed zh regions to
			// zh-hans.
			if (culture.StartsWith("zh", true, CultureInfo.InvariantCulture)) {
				if (string.Compare(culture, "zh-tw", true) == 0) {
					return "zh-hk";
				} else if (string.Compare(culture, "zh-cn", true) == 0) {
					return "zh-hans";
				} else if (string.Compare(culture, "zh-sg", true) == 0) {
					return "zh-hans";
				} else if (string.Compare(culture, "zh-mo", true) == 0) {
					return "zh-hans";
				} else {
					return culture;
				}
			} else if (culture.StartsWith("pt", true, CultureInfo.InvariantCulture)) {
				return culture;
			} else if (culture.StartsWith("sr", true, CultureInfo.InvariantCulture)) {
				return culture;
			} else {
				// Other cultures keep only the two-letter language, e.g. "de-AT" gives "de"; a
				// culture shorter than two characters throws here.
				return culture.Substring(0, 2);
			}
		}
	}
}

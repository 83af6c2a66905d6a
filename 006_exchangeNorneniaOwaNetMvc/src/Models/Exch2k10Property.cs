/*
 * Supplies the v14 Exchange setup registry key and derives the OWA bin folder under the install
 * path read from it, returning an empty string when no path is found.
 */
using System.IO;
using Microsoft.Win32;
using System.Resources;
using exchangeNorneniaOwaNetMvc.Controllers;

namespace exchangeNorneniaOwaNetMvc.Models {
	/// <summary>
	/// Summary description for Exch2k10Property.
	/// </summary>
	public class Exch2k10Property : ExchPropertyBase {

		public override string ExchangeSetupRegistry{
			get {
				return "SOFTWARE\\Microsoft\\ExchangeServer\\v14\\Setup";
			}
		}

		public override string OwaBinDirPath{
			get{
				if(!string.IsNullOrEmpty(ExchangePath))
				{
					return Path.Combine(ExchangePath , @"ClientAccess\Owa\Bin\");
				}
				else
				{
					return string.Empty;
				}
			}
		}
	}
}

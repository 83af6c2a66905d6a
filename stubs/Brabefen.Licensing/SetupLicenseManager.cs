// Stand-in for the maker's licence server client (Brabefen.Licensing), which is not in this
// repository: only the members the setup's SetupSupport calls. It always refuses the licence.
using System;

namespace Brabefen.Licensing.Archive
{
	/// <summary>
	/// Where the licence server keeps the licensed amount.
	/// </summary>
	public enum StorageSettings
	{
		Exchange,
		File64Bit
	}

	/// <summary>
	/// Checks the product licence for a setup against the licence server.
	/// </summary>
	public class SetupLicenseManager
	{
		public SetupLicenseManager(int productCode, string user, string password, string licenseURL, bool online, string setupVersion, string offlineActivationURL, GUI.DialogStyle dialogStyle, StorageSettings storage, string unit)
		{
		}

		/// <summary>
		/// Always refuses: returns false and gives no expiry date.
		/// </summary>
		public bool CheckLicenseForSetup(bool startWizard, IntPtr hWnd, ref DateTime expirationDate)
		{
			expirationDate = default(DateTime);
			return false;
		}
	}
}

namespace Brabefen.Licensing.Archive.GUI
{
	/// <summary>
	/// Look of the licence dialogs.
	/// </summary>
	public enum DialogStyle
	{
		Legacy,
		Standard
	}
}

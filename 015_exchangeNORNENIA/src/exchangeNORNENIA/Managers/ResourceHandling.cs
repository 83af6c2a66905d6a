/*
 * On first use, picks a ResourceManager for the customized resource set that matches the setup
 * type, and reads the license URL from it; the other license values are fixed in code. _type is
 * taken once from SetupType.SETUPTYPE, and the chain of comparisons maps it to one resource base
 * name in the executing assembly. When no branch matches, or construction throws, ResourceMan
 * stays null and is tried again on the next read.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

using SetupCustomization;

namespace exchangeNORNENIA.Managers
{
	public sealed class ResourceHandling
	{
		private static ResourceManager _rm = null;

		private static int _type = SetupType.SETUPTYPE;
        private static string _licenseURL = null;
        private static object _lock = new Object();

		internal ResourceHandling()
		{ }

		public static ResourceManager ResourceMan
		{
			get
			{
                lock (_lock)
                {
                    // Creation happens under _lock, so concurrent first readers build only one
                    // manager.
                    if (_rm == null)
                    {
                        try
                        {
                            if (_type == SetupType.EXCHANGEPAM)
                                _rm = new ResourceManager("SharedClasses.Customization.ResExNornenia", Assembly.GetExecutingAssembly());
			                else if (_type == SetupType.QUAVILIN)
                                _rm = new ResourceManager("SharedClasses.Customization.ResQuavilin", Assembly.GetExecutingAssembly());
			                else if (_type == SetupType.EXCHANGE4XT)
                                _rm = new ResourceManager("SharedClasses.Customization.Resex4xt", Assembly.GetExecutingAssembly());
			                else if (_type == SetupType.ELVETO)
                                _rm = new ResourceManager("SharedClasses.Customization.ResElveto", Assembly.GetExecutingAssembly());
                            else if (_type == SetupType.NORNETIX)
                                _rm = new ResourceManager("SharedClasses.Customization.ResNornetix", Assembly.GetExecutingAssembly());
                            else if (_type == SetupType.TORLADOR)
                                _rm = new ResourceManager("SharedClasses.Customization.ResTORLADOR", Assembly.GetExecutingAssembly());
                            else if (_type == SetupType.SELDEREL)
                                _rm = new ResourceManager("SharedClasses.Customization.ResSelderel", Assembly.GetExecutingAssembly());
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("ResourceHandler >> " + ex.Message + " " + ex.StackTrace);
                            _rm = null;
                        }
                    }
                    return _rm;
                }
			}
		}

        public static string LicenseURL
        {
            get
            {
                // The URL is cached after the first lookup; a null result (no resource manager, or
                // no licenseURL string) is looked up again on the next read.
                if (_licenseURL == null)
                {
                    if (_rm == null)
                        _rm = ResourceMan;
                    // Constructing a ResourceManager loads nothing, so a missing resource set
                    // first shows up in GetString, which is not caught here.
                    if (_rm != null)
                        _licenseURL = _rm.GetString("licenseURL");
                    else
                        _licenseURL = null;
                }
                return _licenseURL;
            }
        }

        public static int LicenseProductCode
        {
            get
            {
                return 465;
            }
        }

        public static string LicenseUser
        {
            get
            {
                return "pamuser";
            }
        }

        public static string LicenseUserPass
        {
            get
            {
                return "<license-password>";
            }
        }

        public static string LicenseOfflineActivationURL
        {
            get
            {
                return "http://www.activation.example/OfflineActivation";
            }
        }
	}
}

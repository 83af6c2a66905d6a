/*
 * Holds the directory attributes of one server as public string fields and derives a
 * PermissionProvider.ExchangeVersion from them. Servers is a plain ArrayList subclass for
 * collecting such objects.
 */
using System;

namespace EvleTo
{
	public class Server
	{
		public string name = string.Empty;
		public string exchangeDN = string.Empty;
		public string DN = string.Empty;
		public string ADPath = string.Empty;
		public string SerialNumber = string.Empty;
		public string VersionNumber = string.Empty;
		
		public Server()
		{
		}
		
		/// <summary>
		/// SerialNumber is checked first: after the "version " prefix it matches majors 8, 14 and
		/// 15, so "Version 14.3" gives Exchange2010. A serial with the prefix but another major
		/// returns Undefined without VersionNumber being consulted.
		/// </summary>
		public PermissionProvider.ExchangeVersion Version
		{
			get {
            	try {
            		string sn = SerialNumber.ToLower();
            		if (sn.StartsWith("version ")) {
            			sn = sn.Substring(8);
            			if (sn.StartsWith("8.")) {
            				return PermissionProvider.ExchangeVersion.Exchange2007;
            			} else if (sn.StartsWith("14.")) {
            				return PermissionProvider.ExchangeVersion.Exchange2010;
            			} else if (sn.StartsWith("15.")) {
            				return PermissionProvider.ExchangeVersion.Exchange2013;
            			}
            		} else if (!string.IsNullOrEmpty(VersionNumber)) {
            			// For example, "1920000000" gives 19200000 after /100, which is not below
            			// 62, and 192 after /10000000, which gives Exchange2010. A non-numeric
            			// value throws here and is caught as Undefined.
            			int vn = Convert.ToInt32(VersionNumber);
            			vn = vn / 100;
            			if (vn < 62) {
            				return PermissionProvider.ExchangeVersion.Undefined;
            			} else {
            				vn = Convert.ToInt32(VersionNumber);
            				vn = vn / 10000000;
            				if (vn < 192) {
            					return PermissionProvider.ExchangeVersion.Exchange2007;
            				} else {
            					return PermissionProvider.ExchangeVersion.Exchange2010;
            				}
            			}
            		}
					// Unrecognised serial numbers, an empty VersionNumber and parse failures all
					// are Undefined.
					return PermissionProvider.ExchangeVersion.Undefined;            		
            	} catch (Exception) {
            		return PermissionProvider.ExchangeVersion.Undefined;
            	}
            }
         }
	}	
	
	
	public class Servers : System.Collections.ArrayList
	{
		public Servers()
		{
		}
	}
}

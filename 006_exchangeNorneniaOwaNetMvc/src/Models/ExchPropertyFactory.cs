using System;

namespace exchangeNorneniaOwaNetMvc.Models{
	/// <summary>
	/// Summary description for ExchPropertyFactory.
	/// </summary>
	public class ExchPropertyFactory{
		public static IExchProperty Instance{
			get{
				// Moved to factory class as a preparation for NORNENIA 4.1
				if(Config.GetInstance.Layout.Equals(Layouts.Exchange2K10))
				{
					return new Exch2k10Property();
				}
				else
				{
					throw new NotSupportedException(string.Format("Layout '{0}' is not supported",Config.GetInstance.Layout));
				}
			}
		}
	}
}

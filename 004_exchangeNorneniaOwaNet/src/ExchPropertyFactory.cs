/*
 * Picks the Exchange property implementation from Config.GetInstance.Layout on every read.
 * Exchange2K10 yields a new Exch2k10Property each time, and any other layout throws
 * NotSupportedException naming that layout.
 */
using System;

namespace exchangeNorneniaOwaNet
{
        /// <summary>
        /// Property class factory
        /// </summary>
        public class ExchPropertyFactory
        {
            /// <summary>
            /// Gets the property instance for the configured layout
            /// </summary>
            public static IExchProperty Instance
            {
                get
                {
                    Layouts layout = exchangeNorneniaOwaNet.Config.GetInstance.Layout;
                    if (layout.Equals(Layouts.Exchange2K10))
                    {
                        return new Exch2k10Property();
                    }
                    else
                    {
                        throw new NotSupportedException(string.Format("Layout '{0}' is not supported", Config.GetInstance.Layout));
                    }
                }
            }
        }
}

using System.IO;

namespace exchangeNorneniaOwaNet
{
    /// <summary>
    /// Exchange 2010 server properties
    /// </summary>
    public class Exch2k10Property : ExchPropertyBase
    {
        /// <summary>
        /// Gets Exchange server setup registry key
        /// </summary>
        public override string ExchangeSetupRegistry
        {
            get
            {
                return @"SOFTWARE\Microsoft\ExchangeServer\v14\Setup";
            }
        }

        /// <summary>
        /// Gets Exchange server OWA Bin directory path
        /// </summary>
        public override string OwaBinDirPath
        {
            get
            {
                // An empty install path yields an empty Bin path instead of a path relative to the
                // current directory.
                if (!string.IsNullOrEmpty(ExchangePath))
                    return Path.Combine(ExchangePath, @"ClientAccess\Owa\Bin\");

                return string.Empty;
            }
        }
    }
}

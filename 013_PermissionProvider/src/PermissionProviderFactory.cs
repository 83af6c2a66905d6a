/*
 * Maps an ExchangeVersion to a provider: 2007 gets PermissionProvider2k7, 2010 and 2013 both get
 * PermissionProvider2013, and Undefined or any other value throws NotImplementedException.
 */
namespace PermissionProvider
{
    public class PermissionProviderFactory
    {
        public static IPermissionProvider GetProvider(ExchangeVersion exchangeVersion)
        {
            switch (exchangeVersion)
            {
                case ExchangeVersion.Exchange2007:
                    return new PermissionProvider2k7();
                case ExchangeVersion.Exchange2010:
                    return new PermissionProvider2013();
                case ExchangeVersion.Exchange2013:
                    return new PermissionProvider2013();
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}

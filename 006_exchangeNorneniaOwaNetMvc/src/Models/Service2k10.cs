using System.Web.Services.Protocols;

using exchangeNorneniaOwaNetMvc.ExchangeWebServices2k13;

namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// The backend of the Exchange2K10 layout: ServiceBase with the impersonated mailbox set on an EWS binding.
    /// </summary>
    public class Service2k10 : ServiceBase
    {
        protected override void SetConnectingSIDType(string mailbox, SoapHttpClientProtocol esb)
        {
            ExchangeServiceBinding binding = esb as ExchangeServiceBinding;
            if (binding == null)
                return;

            ConnectingSIDType csd = new ConnectingSIDType();
            if (Config.GetInstance.UsePrincipalName)
                csd.Item = new PrincipalNameType() { Value = mailbox };
            else
                csd.Item = new PrimarySmtpAddressType() { Value = mailbox };

            binding.ExchangeImpersonation = new ExchangeImpersonationType();
            binding.ExchangeImpersonation.ConnectingSID = csd;
        }
    }
}

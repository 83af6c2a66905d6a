/*
 * Exposes two path strings and resource-string lookup, either by id or by key plus culture.
 */
using System.Web;

namespace exchangeNorneniaOwaNetMvc.Models
{
    public interface IExchProperty
    {
        string ExchangePath { get; }
        string OwaBinDirPath { get; }

        string GetResourceString(string id);
        string GetResourceString(string key, string culture);
    }
}

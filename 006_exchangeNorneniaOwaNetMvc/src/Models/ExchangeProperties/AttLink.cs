/*
 * A plain data holder with four public string fields and no behaviour.
 */
using System;

namespace exchangeNorneniaOwaNetMvc.Models.ExchangeProperties
{
    public class AttLink
    {
        public String DisplayName;
        public String OpenUrl;
        public String DA;
        public String Additional;
    }
}

using PermissionProvider;
using Xunit;

namespace EvleTo.Tests
{
    /// <summary>The Exchange version that picks the permission provider, from a server's directory attributes.</summary>
    public class ServerTests
    {
        /// <summary>
        /// The serial number decides when it is present, and the version number is used only when
        /// it is empty. A version number not in the table, or both values empty, gives Undefined.
        /// </summary>
        [Theory]
        [InlineData("Version 8.3 (Build 83.6)", "", ExchangeVersion.Exchange2007)]
        [InlineData("Version 14.3 (Build 123.4)", "", ExchangeVersion.Exchange2010)]
        [InlineData("Version 15.1 (Build 1713.5)", "", ExchangeVersion.Exchange2013)]
        [InlineData("", "4406", ExchangeVersion.Undefined)]
        [InlineData("", "1912602626", ExchangeVersion.Exchange2007)]
        [InlineData("", "1937801568", ExchangeVersion.Exchange2010)]
        [InlineData("", "", ExchangeVersion.Undefined)]
        public void Version_FollowsTheSerialNumberElseTheVersionNumber(string serialNumber, string versionNumber, ExchangeVersion expected)
        {
            Assert.Equal(expected, new Server { SerialNumber = serialNumber, VersionNumber = versionNumber }.Version);
        }
    }
}

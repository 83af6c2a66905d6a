using System.IO;
using EvleTo;
using exchangeNORNENIA.Common;
using Xunit;

namespace exchangeNORNENIA.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void KeysAreReadWrittenAndCreatedInTheProgramsConfig()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<configuration><appSettings><add key=\"serverPort\" value=\"8085\" /></appSettings></configuration>");
            // Points the manager at the temp file. The finally restores the default so later tests
            // read the program's own config.
            ConfigurationFileManager.configfilename(file);
            try
            {
                Assert.Equal("8085", Config.GetConfigKey("serverPort", "1"));
                // A missing key gives the passed default.
                Assert.Equal("tcp", Config.GetConfigKey("remotingprotocol", "tcp"));
                Assert.True(Config.SetConfigKey("serverPort", "9000"));
                // Returns true for an existing key too, and leaves its value 9000 alone.
                Assert.True(Config.CreateKeyIfNotExists("serverPort", "1"));
                Assert.True(Config.CreateKeyIfNotExists("remotingprotocol", "http"));
                Assert.Equal("9000", Config.GetConfigKey("serverPort", "1"));
                Assert.Equal("http", ConfigurationFileManager.getNorneniaSetting("remotingprotocol"));

                // On an unreadable file, reads fall back to the default and writes report false
                // instead of throwing.
                File.WriteAllText(file, "not xml");
                Assert.Equal("dflt", Config.GetConfigKey("serverPort", "dflt"));
                Assert.False(Config.SetConfigKey("serverPort", "1"));
                Assert.False(Config.CreateKeyIfNotExists("other", "1"));
            }
            finally
            {
                ConfigurationFileManager.SetDefaultConfig();
                File.Delete(file);
            }
        }
    }
}

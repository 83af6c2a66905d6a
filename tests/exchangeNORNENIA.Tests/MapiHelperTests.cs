using System;
using Cryptography;
using exchangeNORNENIA.Common;
using Microsoft.Win32;
using SharedClasses.Common;
using SharedClasses.EWS;
using SharedClasses.MAPI;
using Xunit;

namespace exchangeNORNENIA.Tests
{
    public class MapiHelperTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own registry value name;
        /// Dispose removes it.
        /// </summary>
        private readonly string _server = "srv-" + Guid.NewGuid().ToString("N");

        public void Dispose()
        {
            // DeleteValue with false ignores a missing value, so subkeys a test never touched are
            // no problem.
            foreach (string sub in new[] { "Mapi", "MapiCredentials", "MapiMutualAuth", "EwsUrl" })
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Constants.RegistryBase + "\\" + sub))
                    key.DeleteValue(_server, false);
        }

        [Fact]
        public void CredentialsPerServerAreStoredEncrypted()
        {
            // Brackets in the password must come back unchanged after encoding and decoding.
            MapiHelper.SetMapiRegitryMapiCredentials(_server, "CONTOSO\\svc", "p[w]d");
            string stored = MapiHelper.GetMapiRegitryMapiCredentials(_server);
            Assert.DoesNotContain("svc", stored);
            MapiHelper.DecodeCredentialsOnPrem(stored, out string user, out string password);
            Assert.Equal("CONTOSO\\svc", user);
            Assert.Equal("p[w]d", password);

            // An empty password stores an empty string, not an encoded pair.
            MapiHelper.SetMapiRegitryMapiCredentials(_server, "CONTOSO\\svc", "");
            Assert.Equal("", MapiHelper.GetMapiRegitryMapiCredentials(_server));
        }

        [Fact]
        public void MapiSettingsPerServer()
        {
            Assert.Null(MapiHelper.GetMapiRegitryMapi(_server));
            MapiHelper.SetMapiRegitryMapi(_server, "/o=Org/cn=Server");
            // Setting an empty value leaves the stored one in place.
            MapiHelper.SetMapiRegitryMapi(_server, "");
            Assert.Equal("/o=Org/cn=Server", MapiHelper.GetMapiRegitryMapi(_server));

            // An unset mutual-auth value reads as 0.
            Assert.Equal(0, MapiHelper.GetMapiRegitryMapiMutualAuth(_server));
            MapiHelper.SetMapiRegitryMapiMutualAuth(_server, 2);
            Assert.Equal(2, MapiHelper.GetMapiRegitryMapiMutualAuth(_server));

            Assert.Null(EwsHelper.GetEwsRegitryEwsUrl(_server));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Constants.RegistryBase + "\\EwsUrl"))
                key.SetValue(_server, "https://localhost/EWS/Exchange.asmx");
            Assert.Equal("https://localhost/EWS/Exchange.asmx", EwsHelper.GetEwsRegitryEwsUrl(_server));
        }

        // The connect records are embedded COM interop types, which C# lets no other assembly
        // name; the test reads them by reflection.
        private static object Field(object info, string name)
        {
            // GetField finds public instance fields only. A wrong name gives null here, and the
            // GetValue call throws.
            return info.GetType().GetField(name).GetValue(info);
        }

        [Fact]
        public void ConnectInfoTakesOnPremOrO365Credentials()
        {
            var mbx = new ExpMailboxInfo { Email = "bob@contoso.example", Alias = "bob", ServerName = "EX1" };
            MapiHelper.SetMapiRegitryMapiCredentials(_server, "svc", "pw");
            // The builder is looked up by name, so a rename fails only at run time. With
            // ExchangeVersion 15, credentials come from the per-server value just stored.
            object onPrem = typeof(MapiHelper).GetMethod("BuildMapiReaderConnectInfo").Invoke(null,
                new object[] { mbx, new ExpServerInfo { ServerName = _server, ExchangeVersion = 15 }, true });
            Assert.Equal(1, Field(onPrem, "bIsPublic"));
            Assert.Equal("svc", Field(onPrem, "userNameStr"));
            Assert.Equal("pw", Field(onPrem, "passwordStr"));
            Assert.Null(Field(onPrem, "proxyServerStr"));

            // With ExchangeVersion 1001, credentials come from ADPATH instead:
            // "user[password=]secret", XOR-encoded with O365Key. Building the record also fills
            // UserNameO365 and PasswordO365.
            var o365 = new ExpServerInfo { ServerName = _server, ExchangeVersion = 1001,
                ADPATH = EncodeUtils.EncodeXOR("admin@contoso.example[password=]secret", EncodeUtils.O365Key) };
            object cloud = typeof(MapiHelper).GetMethod("BuildNorneniaMsgHandlerConnectInfo").Invoke(null, new object[] { mbx, o365, false });
            Assert.Equal("admin@contoso.example", Field(cloud, "userNameStr"));
            Assert.Equal("secret", Field(cloud, "passwordStr"));
            // The mailbox's ServerName becomes the proxy server.
            Assert.Equal("EX1", Field(cloud, "proxyServerStr"));
            Assert.Equal("admin@contoso.example", o365.UserNameO365);
            Assert.Equal("secret", o365.PasswordO365);
        }

        [Fact]
        public void O365CredentialsWithoutSeparator()
        {
            // With nothing before "[password=]", both outputs are empty, even though "x" follows
            // it.
            MapiHelper.DecodeCredentialsO365(EncodeUtils.EncodeXOR("[password=]x", EncodeUtils.O365Key), out string user, out string password);
            Assert.Equal("", user);
            Assert.Equal("", password);
            // LDAPPath holds "clientId|secret". Without a '|', reading ClientSecret indexes past
            // the split and throws.
            var info = new ExpServerInfo { LDAPPath = EncodeUtils.EncodeXOR("client-1|s3cr3t", EncodeUtils.O365Key) };
            Assert.Equal("client-1", info.ClientId);
            Assert.Equal("s3cr3t", info.ClientSecret);
            Assert.Throws<IndexOutOfRangeException>(() => new ExpServerInfo { LDAPPath = EncodeUtils.EncodeXOR("client-1", EncodeUtils.O365Key) }.ClientSecret);
        }

        [Fact]
        public void EwsSchemaFallsBackByPrefix()
        {
            Assert.Equal(ExchangeVersionType.Exchange2010_SP1, new ExpServerInfo { EwsSupportedSchema = "Exchange2010_SP1" }.EwsExchangeVersionType);
            // An unknown schema falls back to a known one with the same prefix: Exchange2010_SP3 →
            // Exchange2010_SP2, Exchange2016 → Exchange2013_SP1.
            Assert.Equal(ExchangeVersionType.Exchange2010_SP2, new ExpServerInfo { EwsSupportedSchema = "Exchange2010_SP3" }.EwsExchangeVersionType);
            Assert.Equal(ExchangeVersionType.Exchange2013_SP1, new ExpServerInfo { EwsSupportedSchema = "Exchange2016" }.EwsExchangeVersionType);
        }

        [Fact]
        public void CopyTalksToTheServerInTheSameEwsVersion()
        {
            // The copy keeps the schema, so it uses the same EWS version.
            Assert.Equal(ExchangeVersionType.Exchange2010_SP1, new ExpServerInfo { EwsSupportedSchema = "Exchange2010_SP1" }.CopyObject().EwsExchangeVersionType);
        }
    }
}

using System;
using System.Linq;
using exchangeNORNENIA.Common;
using exchangeNORNENIA.Extensions;
using PermissionProvider.Tests;
using Xunit;

namespace EvleTo.Tests
{
    /// <summary>
    /// The Exchange permission jobs through the published remoting object: 003 finds this machine's Exchange server
    /// in the directory stand-in and asks 013's provider for its version, which runs on the shell stand-in.
    /// </summary>
    public class ExchangePermissionsTests
    {
        public ExchangePermissionsTests()
        {
            ExchangeShellData.SeedRemoteSignIn();
            ExchangeShellData.Write("ev");
        }

        private static string Directory(string server)
        {
            // A directory holding one Exchange server entry with the given name. Its serialNumber
            // gives the version that picks the permission provider.
            return $@"<Directory>
  <RootDSE defaultNamingContext=""DC=corp,DC=example"" configurationNamingContext=""CN=Configuration,DC=corp,DC=example"" />
  <Entry distinguishedName=""CN={server},CN=Servers,CN=Configuration,DC=corp,DC=example"" cn=""{server}"" legacyExchangeDN=""/o=Corp/cn={server}"" serialNumber=""Version 15.0 (Build 847.32)"">
    <objectClass>top</objectClass> <objectClass>msExchExchangeServer</objectClass>
  </Entry>
</Directory>";
        }

        [Fact]
        public void PermissionCalls_AnswerFromTheShellOfThisMachinesExchangeServer()
        {
            // The entry is named after this machine, which is the server the host looks for.
            using (EvleToHost host = new EvleToHost(Directory(Environment.MachineName)))
            {
                IExchangePermissionManager pm = host.Get<IExchangePermissionManager>("exchangeNORNENIAExchangeSv_ExPermissions");

                Assert.True(pm.CheckEMS(""), pm.LastError);
                Assert.Equal(new[] { @"CORP\evjane", @"CORP\evann" }, pm.GetMailboxPermission("S-1-5-21-ev-1001", "").Select(a => a.Trustee));
                Assert.Equal(new[] { @"\Projects", @"\Projects\2024" }, pm.GetAllPublicFolders());
                Assert.Equal(new[] { "CN=evJane,DC=corp", "CN=evSales,DC=corp", "CN=evAll,DC=corp" }, pm.GetPFPermission(@"\Projects", 0, "").Select(a => a.Name));
                Assert.Equal(new[] { @"\Inbox", @"\Inbox\Sub" }, pm.GetAllMailboxFolders("S-1-5-21-ev-1001", "").Select(f => f.FolderPath));
                Assert.Equal("CN=evJane,DC=corp", Assert.Single(pm.GetMailboxFolderPermission("evjohn", "Inbox", 0, "")).Name);
                MultiACL[] request = { new MultiACL { FolderPath = "Inbox" }, new MultiACL { FolderPath = @"Inbox\Sub" } };
                // Fills the Acl of each request entry, and the array comes back through ref.
                pm.GetMailboxFolderPermission("", "evjohn", ref request);
                Assert.Equal(new[] { "CN=evJane,DC=corp", "CN=evSales,DC=corp" }, request.Select(r => Assert.Single(r.Acl).Name));
            }
        }

        [Fact]
        public void WithoutAServerEntryForThisMachine_CallsAnswerNullAndTheReasonInLastError()
        {
            // No entry carries this machine's name, so the lookup fails inside the host.
            using (EvleToHost host = new EvleToHost(Directory("OTHERSRV")))
            {
                IExchangePermissionManager pm = host.Get<IExchangePermissionManager>("exchangeNORNENIAExchangeSv_ExPermissions");

                Assert.Null(pm.GetAllPublicFolders());
                // The failure reaches the caller only as text in LastError, while the call itself
                // returns null.
                Assert.Contains("NullReferenceException", pm.LastError);
            }
        }
    }
}

using System;
using System.Linq;
using exchangeNORNENIA.Common;
using Xunit;

namespace PermissionProvider.Tests
{
    /// <summary>
    /// Each job through the provider the factory gives for Exchange 2007 (local Exchange Management
    /// Shell) and Exchange 2010/2013 (remote PowerShell, credentials from the registry), over the shell
    /// stand-in and a data file each test writes.
    /// </summary>
    public class PermissionProviderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the registry and DNS seeding runs before
        /// each one.
        /// </summary>
        public PermissionProviderTests()
        {
            ExchangeShellData.SeedRemoteSignIn();
        }

        public void Dispose()
        {
            // Runs after each test and deletes the data file that test wrote last.
            ExchangeShellData.Delete();
        }

        private static string Aces(MailboxRDOACL acl)
        {
            // Each entry is flattened to Name|SID|Folder|Rights and joined with "; ", so one
            // comparison checks both content and order.
            return string.Join("; ", acl.Select(a => a.Name + "|" + a.SID + "|" + a.Folder + "|" + a.Rights));
        }

        [Fact]
        public void GetProvider_GivesThe2007ProviderOnlyFor2007()
        {
            ExchangeShellData.Write("gp");
            Assert.IsType<PermissionProvider2k7>(PermissionProviderFactory.GetProvider(ExchangeVersion.Exchange2007));
            Assert.IsType<PermissionProvider2013>(PermissionProviderFactory.GetProvider(ExchangeVersion.Exchange2010));
            Assert.IsType<PermissionProvider2013>(PermissionProviderFactory.GetProvider(ExchangeVersion.Exchange2013));
            // Undefined has no provider and throws instead of falling back to one.
            Assert.Throws<NotImplementedException>(() => PermissionProviderFactory.GetProvider(ExchangeVersion.Undefined));
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void CheckEMS_AnswersTrueWhenTheShellRuns(ExchangeVersion version)
        {
            // Putting the version in the prefix keeps the two theory cases apart in the
            // process-wide caches.
            ExchangeShellData.Write("ce" + version);
            Assert.True(PermissionProviderFactory.GetProvider(version).CheckEMS());
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetAllPublicFolders_ListsEveryFolderBelowTheRoot(ExchangeVersion version)
        {
            ExchangeShellData.Write("pf" + version);
            // The IPM_SUBTREE root is not listed itself. Paths start with a backslash just below
            // it.
            Assert.Equal(new[] { @"\Projects", @"\Projects\2024" }, PermissionProviderFactory.GetProvider(version).GetAllPublicFolders());
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetMailboxPermission_GivesOneFullAccessEntryPerTrustee(ExchangeVersion version)
        {
            string p = "mp" + version;
            ExchangeShellData.Write(p);

            // The lookup is by Sid. For p = "mpExchange2007" this is
            // "S-1-5-21-mpExchange2007-1001", which is John.
            MailboxACL acl = PermissionProviderFactory.GetProvider(version).GetMailboxPermission("S-1-5-21-" + p + "-1001", "CORP");

            // jane's inherited allow and later deny come out as one allow entry, no longer inherited;
            // bob has no full access.
            Assert.Equal(new[] { $@"CORP\{p}jane|0|0|1", $@"CORP\{p}ann|0|0|1" },
                acl.Select(a => a.Trustee + "|" + a.AceType + "|" + a.AceFlags + "|" + a.AccessMask));
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetMailboxPermission_ReportsShellErrorsAsOneErrorEntry(ExchangeVersion version)
        {
            string p = "me" + version;
            ExchangeShellData.Write(p);

            // Sid -1003 belongs to NoMailbox, so the shell answers with an error instead of
            // permissions.
            MailboxACL acl = PermissionProviderFactory.GetProvider(version).GetMailboxPermission("S-1-5-21-" + p + "-1003", "CORP");

            // The shell error comes back as one entry (SID "ERROR", Flags 1, message in Trustee),
            // not as an exception.
            MailboxACE error = Assert.Single(acl);
            Assert.Equal("ERROR", error.SID);
            Assert.Equal(1, error.Flags);
            Assert.Contains("has no mailbox", error.Trustee);
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007, "Version 8.3 (Build 83.6)")]
        [InlineData(ExchangeVersion.Exchange2007, "Version 14.3 (Build 123.4)")]
        [InlineData(ExchangeVersion.Exchange2013, "Version 15.0 (Build 847.32)")]
        public void GetPFPermission_ResolvesUsersGroupsAndDynamicGroups(ExchangeVersion version, string exchangeVersion)
        {
            // Substring(8, 2) takes the two characters after "Version ": "8." for 8.3, "14" and
            // "15". Each row therefore gets its own prefix.
            string p = "pp" + version + exchangeVersion.Substring(8, 2);
            ExchangeShellData.Write(p, exchangeVersion);

            MailboxRDOACL acl = PermissionProviderFactory.GetProvider(version).GetPFPermission(@"\Projects", p + "EX");

            // Entries carry distinguished names. Default with None is left out, and the dynamic
            // group has no Sid, so its SID field is empty.
            Assert.Equal($"CN={p}Jane,DC=corp|S-1-5-21-{p}-1002|Projects|1; CN={p}Sales,DC=corp|S-1-5-21-{p}-2001|Projects|1; CN={p}All,DC=corp||Projects|1", Aces(acl));
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetAllMailboxFolders_GivesNamesAndPaths(ExchangeVersion version)
        {
            string p = "mf" + version;
            ExchangeShellData.Write(p);

            ExpMBXFolderCollection folders = PermissionProviderFactory.GetProvider(version).GetAllMailboxFolders("S-1-5-21-" + p + "-1001", "CORP");

            // Paths join the nested Folder names with backslashes below the mailbox root.
            Assert.Equal(new[] { @"Inbox|\Inbox", @"Sub|\Inbox\Sub" }, folders.Select(f => f.Name + "|" + f.FolderPath));
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetMailboxFolderPermission_GivesTheReadingUsersOfAFolder(ExchangeVersion version)
        {
            string p = "fp" + version;
            ExchangeShellData.Write(p);

            // This overload takes the alias and a single folder name. Only Jane is listed, because
            // Default with None is dropped.
            MailboxRDOACL acl = PermissionProviderFactory.GetProvider(version).GetMailboxFolderPermission(p + "john", "Inbox", "CORP");

            Assert.Equal($"CN={p}Jane,DC=corp|S-1-5-21-{p}-1002|Inbox|1", Aces(acl));
        }

        [Theory]
        [InlineData(ExchangeVersion.Exchange2007)]
        [InlineData(ExchangeVersion.Exchange2013)]
        public void GetMailboxFolderPermission_OfSeveralFoldersMarksAMissingFolder(ExchangeVersion version)
        {
            string p = "fs" + version;
            ExchangeShellData.Write(p);

            MailboxRDOACL[] acls = PermissionProviderFactory.GetProvider(version).GetMailboxFolderPermission(p + "john", new[] { @"\Inbox\Sub", @"\Missing" });

            // The result names the folder "Inbox/Sub" with a forward slash, although the request
            // used backslashes.
            Assert.Equal($"CN={p}Sales,DC=corp|S-1-5-21-{p}-2001|Inbox/Sub|1", Aces(acls[0]));
            MailboxRDOACE error = Assert.Single(acls[1]);
            // A missing folder gets one error entry in its own slot, so the array stays aligned
            // with the requested paths.
            Assert.Equal("ERROR|ERROR|0", error.SID + "|" + error.Folder + "|" + error.Rights);
            Assert.StartsWith("ERROR: ", error.Name);
            Assert.Contains("couldn't be found", error.Name);
        }

        [Fact]
        public void Exchange2007_WithoutAShell_ReportsExceptions()
        {
            // Without a data file every call fails. These providers return the exception text as
            // "EXCEPTION: " entries instead of throwing.
            ExchangeShellData.Remove();
            IPermissionProvider provider = PermissionProviderFactory.GetProvider(ExchangeVersion.Exchange2007);

            Assert.False(provider.CheckEMS());
            MailboxACE ace = Assert.Single(provider.GetMailboxPermission("S-1-5-21-x-1001", "CORP"));
            Assert.Equal("ERROR", ace.SID);
            Assert.StartsWith("EXCEPTION: ", ace.Trustee);
            Assert.StartsWith("EXCEPTION: ", Assert.Single(provider.GetAllPublicFolders()));
        }

        [Fact]
        public void Exchange2013_WithAWrongPassword_ReportsExceptions()
        {
            // The data file's admin password no longer matches the one in the registry, so remote
            // sign-in is refused.
            ExchangeShellData.Write("wp", adminPassword: "changed");
            IPermissionProvider provider = PermissionProviderFactory.GetProvider(ExchangeVersion.Exchange2013);

            Assert.Contains("Access is denied", Assert.Single(provider.GetAllPublicFolders()));
            MailboxRDOACE ace = Assert.Single(provider.GetPFPermission(@"\Projects", "wpEX"));
            Assert.Equal("ERROR", ace.SID);
            Assert.StartsWith("EXCEPTION: ", ace.Name);
        }
    }
}

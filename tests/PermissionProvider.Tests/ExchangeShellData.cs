using System;
using System.Diagnostics;
using System.IO;
using Cryptography;
using Microsoft.Win32;
using Xunit;

// The shell stand-in reads its data file from one process-wide setting, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PermissionProvider.Tests
{
    /// <summary>
    /// Writes a test's own Exchange data file and points the shell stand-in (EXCHANGE_SHELL_DATA) at it.
    /// The providers cache users, groups and server versions by name for the whole process, so each
    /// test gives its own prefix to the names.
    /// </summary>
    internal static class ExchangeShellData
    {
        public static void Write(string p, string shellVersion = "Version 14.3 (Build 123.4)", string serverVersion = null, string adminPassword = "secret")
        {
            string file = Path.Combine(Path.GetTempPath(), "ems-" + p + "-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, $@"<ExchangeShell Version=""{shellVersion}"" Domain=""CORP"">
  <Server Name=""{p}EX"" AdminDisplayVersion=""{serverVersion ?? shellVersion}"" />
  <User Name=""Administrator"" Alias=""admin"" Password=""{adminPassword}"" />
  <User Name=""{p}John"" Alias=""{p}john"" Sid=""S-1-5-21-{p}-1001"" DistinguishedName=""CN={p}John,DC=corp"" Database=""DB01"">
    <MailboxPermission User=""CORP\{p}jane"" AccessRights=""FullAccess"" IsInherited=""true"" />
    <MailboxPermission User=""CORP\{p}bob"" AccessRights=""ReadPermission"" />
    <MailboxPermission User=""CORP\{p}jane"" AccessRights=""FullAccess"" Deny=""true"" />
    <MailboxPermission User=""CORP\{p}ann"" AccessRights=""FullAccess, ReadPermission"" />
    <Folder Name=""Inbox"">
      <Permission User=""Default"" AccessRights=""None"" />
      <Permission User=""{p}Jane"" AccessRights=""Reviewer"" />
      <Folder Name=""Sub""> <Permission User=""{p}Sales"" AccessRights=""Editor"" /> </Folder>
    </Folder>
  </User>
  <User Name=""{p}Jane"" Alias=""{p}jane"" Sid=""S-1-5-21-{p}-1002"" DistinguishedName=""CN={p}Jane,DC=corp"" />
  <User Name=""{p}NoMailbox"" Alias=""{p}nomailbox"" Sid=""S-1-5-21-{p}-1003"" DistinguishedName=""CN={p}NoMailbox,DC=corp"" />
  <Group Name=""{p}Sales"" Sid=""S-1-5-21-{p}-2001"" DistinguishedName=""CN={p}Sales,DC=corp"" />
  <DynamicDistributionGroup Name=""{p}All"" DistinguishedName=""CN={p}All,DC=corp"" />
  <PublicFolder Name=""IPM_SUBTREE"">
    <PublicFolder Name=""Projects"">
      <Permission User=""{p}Jane"" AccessRights=""Editor"" />
      <Permission User=""{p}Sales"" AccessRights=""Reviewer"" />
      <Permission User=""{p}All"" AccessRights=""ReadItems"" />
      <Permission User=""Default"" AccessRights=""None"" />
      <PublicFolder Name=""2024"" />
    </PublicFolder>
  </PublicFolder>
</ExchangeShell>");
            Environment.SetEnvironmentVariable("EXCHANGE_SHELL_DATA", file);
        }

        /// <summary>The remote provider's super user in the registry (as the setup stores it), and a DNS domain for this machine.</summary>
        public static void SeedRemoteSignIn()
        {
            // The remote provider signs in with the super user that the setup stores in the registry.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Brabefen\exchangeNORNENIA"))
            {
                key.SetValue("SuperUserName", @"CORP\admin");
                key.SetValue("SuperUserPass", Crypter.encrypt("secret"));
            }

            // It connects to this machine by its DNS name; a machine without a DNS domain gets one.
            if (Uri.CheckHostName(PermissionProvider2013.GetFQDN()) == UriHostNameType.Unknown)
            {
                Process.Start("domainname", "localdomain").WaitForExit();
            }
        }

        public static void Delete()
        {
            File.Delete(Environment.GetEnvironmentVariable("EXCHANGE_SHELL_DATA"));
        }

        public static void Remove()
        {
            Environment.SetEnvironmentVariable("EXCHANGE_SHELL_DATA", Path.Combine(Path.GetTempPath(), "no-exchange-here.xml"));
        }
    }
}

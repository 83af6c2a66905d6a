using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using SetupSupport;
using Xunit;

namespace SetupSupport.Tests
{
    public class SupportTests
    {
        [Fact]
        public void KillProcessEndsTheProcessByName()
        {
            // A copy of sleep under a name no other process has.
            string name = "nsleep" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // A random name ensures killProcess, which matches by name, can reach no process but
            // this one.
            string exe = Path.Combine(Path.GetTempPath(), name);
            File.Copy("/bin/sleep", exe);
            // chmod makes sure the copy can be executed.
            Process.Start(new ProcessStartInfo("chmod", "+x " + exe) { UseShellExecute = false }).WaitForExit();
            Process sleeper = Process.Start(new ProcessStartInfo(exe, "60") { UseShellExecute = false });
            // The pause gives the process time to start, so it exists when killProcess looks it
            // up.
            System.Threading.Thread.Sleep(500);

            new Support().killProcess(name);
            // The 10-second bound makes the test fail instead of hanging if the kill misses.
            Assert.True(sleeper.WaitForExit(10000));
        }

        [Fact]
        public void LicenceChecksAreRefused()
        {
            // The refusal comes from the licence check itself, not from an error on the way.
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            // The listener captures what Support traces. No "Error" in the trace shows the false
            // came from the check itself.
            Trace.Listeners.Add(listener);
            var support = new Support();
            Assert.False(support.CheckLicense("1.0", false, 0));
            Assert.False(support.CheckLicenseFiles("1.0", true, 1));
            // The listener is removed before asserting, so later tests do not write into it.
            Trace.Listeners.Remove(listener);
            Assert.DoesNotContain("Error", trace.ToString());
        }

        [Fact]
        public void DecryptUserPasswordGivesEmptyForEveryInput()
        {
            // The all-zero DES key is refused as a weak key, so nothing decrypts.
            var support = new Support();
            // Valid base64, empty text and non-base64 input all give "" instead of an exception.
            Assert.Equal("", support.DecryptUserPassword(Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 })));
            Assert.Equal("", support.DecryptUserPassword(""));
            Assert.Equal("", support.DecryptUserPassword("not base64!"));
        }

        [Fact]
        public void IisJobsTakeTheBranchOfTheRegistryVersion()
        {
            // A registry of this test process only, holding IIS 7 as IIS records its version.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            using (RegistryKey inetStp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp"))
                inetStp.SetValue("MajorVersion", 7);

            var support = new Support();
            Assert.Equal(7, support.getIISVersion("localhost"));
            support.createAppPool("localhost", "NorneniaPool");
            // On this branch createWebSite returns -1.
            Assert.Equal(-1, support.createWebSite("localhost", "Nornenia", "8080", "/tmp", "Nornenia", "NorneniaPool"));
            support.createVDir("localhost", "", "/tmp", "nornenia", "nornenia", "NorneniaPool");
            support.removeVDir("localhost", "", "nornenia");
            support.removeVDirAll("localhost", "nornenia");
            support.removeWebSite("localhost", "Nornenia");
            support.removeAppPool("localhost", "NorneniaPool");
            // names starts as null and ends as "", so the call assigns it even when no sites are
            // found.
            string names = null, ids = "";
            support.getSharepointSites("localhost", ref names, ref ids);
            Assert.Equal("", names);

            // IIS 6 goes to the metabase (IIS://), which only Windows has.
            using (RegistryKey inetStp = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\InetStp"))
                inetStp.SetValue("MajorVersion", 6);
            // The earlier instance also takes the IIS 6 branch, so the version is read at each
            // call, not fixed at construction.
            Assert.ThrowsAny<Exception>(() => new Support().createAppPool("localhost", "NorneniaPool"));
            Assert.ThrowsAny<Exception>(() => support.getWebSiteId("localhost", "Nornenia"));
        }

        [Fact]
        public void UserChecksNeedWindows()
        {
            var support = new Support();
            Assert.False(support.isUserAdministrator("anna", "example", "secret"));
            // isUserAdministrator answers false, while impersonateValidUser fails to load its
            // native library.
            Assert.Throws<DllNotFoundException>(() => support.impersonateValidUser("anna", "example", "secret"));
        }

        [Fact]
        public void TestFormOpensTopMost()
        {
            using (var form = new TestForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                Assert.True(form.TopMost);
                Assert.Equal("TestForm", form.Text);
                form.Close();
            }
        }
    }
}

using System.Diagnostics;
using exchangeNORNENIA.Extensions;
using Xunit;

namespace EvleTo.Tests
{
    public class HostTests
    {
        [Fact]
        public void Start_PublishesBothObjectsOnTheConfiguredPort_AndALineStopsIt()
        {
            using (EvleToHost host = new EvleToHost())
            {
                // A freshly published configuration object has no error yet.
                Assert.Equal("", host.DAConfig.LastError);
                // Any answer at all proves the second object is published on the same port.
                Assert.NotNull(host.Get<IExchangePermissionManager>("exchangeNORNENIAExchangeSv_ExPermissions").LastError);

                Assert.True(host.Stop());
                Assert.Equal(0, host.Process.ExitCode);
                Assert.Contains("Server shutting down", host.Output.ToString());
            }
        }

        [Fact]
        public void Start_OnAPortInUse_FailsWithoutPublishing()
        {
            // The first host holds the port, so a second process started from the same folder and
            // config cannot publish.
            using (EvleToHost host = new EvleToHost())
            {
                ProcessStartInfo info = new ProcessStartInfo("mono", "EvleTo.exe") { WorkingDirectory = host.Folder, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
                info.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process second = Process.Start(info))
                {
                    // The line stops the second process in case it waits for input. ReadToEnd
                    // returns once the process ends its output.
                    second.StandardInput.WriteLine();
                    string output = second.StandardOutput.ReadToEnd();
                    Assert.True(second.WaitForExit(20000));

                    // Exit code 1 marks the failed start.
                    Assert.Equal(1, second.ExitCode);
                    Assert.DoesNotContain("server published", output);
                }
            }
        }
    }
}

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
                Assert.Equal("", host.DAConfig.LastError);
                Assert.NotNull(host.Get<IExchangePermissionManager>("exchangeNORNENIAExchangeSv_ExPermissions").LastError);

                Assert.True(host.Stop());
                Assert.Equal(0, host.Process.ExitCode);
                Assert.Contains("Server shutting down", host.Output.ToString());
            }
        }
    }
}

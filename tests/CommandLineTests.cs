/*
 * Checks that CommandLine reads /launch=<id> into IsLaunch and ProductId, and /restart=true into
 * Restart.
 */
using Principal.Ind.ElectronicDistribution.SoftwareManager.Startup;
using Xunit;

namespace SoftwareUpdate.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void LaunchAndRestart_AreRead()
        {
            CommandLine commandLine = new CommandLine(new[] { "/launch=LIFE.Main", "/restart=true" });
            Assert.True(commandLine.IsLaunch());
            Assert.Equal("LIFE.Main", commandLine.ProductId);
            Assert.True(commandLine.Restart);
        }
    }
}

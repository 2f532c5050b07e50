using SABLauncher.plugins;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace SABLauncher.Tests
{
    public class RuleTests
    {
        [Fact]
        public void GetCredentialsReadsAccountKeysWithoutTemplateAndSecKeysOtherwise()
        {
            var account = new Record(new Dictionary<string, string> { ["serverAddress"] = "a:1", ["loginName"] = "al", ["sec-serverAddress"] = "s:2", ["password"] = "pw" });
            LauncherUtils.GetCredentials(account, out string hostAndPort, out string username, out string password);
            Assert.Equal(("a:1", "al", "pw"), (hostAndPort, username, password));

            var server = new Record(new Dictionary<string, string> { ["template"] = "server", ["serverAddress"] = "a:1", ["sec-serverAddress"] = "s:2", ["sec-loginName"] = "sl", ["password"] = "pw" });
            LauncherUtils.GetCredentials(server, out hostAndPort, out username, out password);
            Assert.Equal(("s:2", "sl", "pw"), (hostAndPort, username, password));
        }

        [Fact]
        public void ParseHostAndPortSplitsAtTheColonAndGivesPortZeroWithoutOne()
        {
            LauncherUtils.ParseHostAndPort("db:2222", out string host, out int port);
            Assert.Equal(("db", 2222), (host, port));

            LauncherUtils.ParseHostAndPort("db", out host, out port);
            Assert.Equal(("db", 0), (host, port));

            Assert.Throws<FormatException>(() => LauncherUtils.ParseHostAndPort("db:ssh", out host, out port));
        }

        [Fact]
        public void DesktopSizeMatchesExactlyFallsBackToFirstAndScalesToTheScreen()
        {
            Assert.Equal("1024 x 768 (4:3)", DesktopSize.From(new Size(1024, 768)).Label);
            Assert.Same(DesktopSize.desktopSizes[0], DesktopSize.From(new Size(1024, 769)));

            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Size threeQuarters = DesktopSize.desktopSizes[0].ComputedSize();
            Assert.Equal(1.0 * screen.Width / screen.Height, 1.0 * threeQuarters.Width / threeQuarters.Height, 2);
            Assert.Equal(0.75, 1.0 * threeQuarters.Width * threeQuarters.Height / (screen.Width * screen.Height), 2);
            Assert.Equal(screen.Size, DesktopSize.From(new Size(0, 0)).ComputedSize());
        }
    }
}

using AxMSTSCLib;
using SABLauncher.actions;
using SABLauncher.plugins;
using SABLauncher.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SABLauncher.Tests
{
    public class LaunchTests
    {
        /// <summary>
        /// A program that writes the arguments it was started with, one per line, to the returned file.
        /// </summary>
        private static string RecordingProgram(out string program)
        {
            program = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            File.WriteAllText(program, "#!/bin/sh\nprintf '%s\\n' \"$@\" > \"$0.args.tmp\" && mv \"$0.args.tmp\" \"$0.args\"\n");
            Process.Start("chmod", "+x " + program).WaitForExit();
            return program + ".args";
        }

        private static string[] WaitForLines(string file)
        {
            for (int i = 0; i < 100 && !File.Exists(file); i++)
            {
                Thread.Sleep(100);
            }
            return File.ReadAllLines(file);
        }

        [Fact]
        public void SshLinkStartsPuttyWithHostPortUserAndPassword()
        {
            string args = RecordingProgram(out string program);
            PuTTY.Default.PuttyExe = program;

            Assert.True(new Launcher().HandleUri(new Uri("sab://launch?connectionType=ssh&serverAddress=db.example:2222&loginName=alice&password=p%40ss")));

            Assert.Equal(new[] { "-ssh", "db.example", "-P", "2222", "-l", "alice", "-pw", "p@ss" }, WaitForLines(args));
        }

        [Fact]
        public void SftpLinkHandsWinscpTheSessionUrl()
        {
            string args = RecordingProgram(out string program);
            WinSCP.Default.WinscpExe = program;

            Assert.True(new Launcher().HandleUri(new Uri("sab://launch?connectionType=sftp&template=server&sec-serverAddress=files:22&sec-loginName=b%40b&password=x")));

            Assert.Equal(new[] { "sftp://b%40b:x@files:22" }, WaitForLines(args));
        }

        [Fact]
        public void MstscLinkOpensRemoteDesktopWindowConnectedToTheRecord()
        {
            RDP.Default.DesktopSize = new System.Drawing.Size(1024, 768);
            Assert.True(new Launcher().HandleUri(new Uri("sab://launch?connectionType=mstsc&serverAddress=win.example:3390&loginName=carol&password=y")));

            using (var form = Application.OpenForms.OfType<RDPForm>().Single())
            {
                var client = form.Controls.OfType<AxMsRdpClient9NotSafeForScripting>().Single();
                Assert.Equal("win.example:3390 - RDP", form.Text);
                Assert.Equal("win.example", client.Server);
                Assert.Equal(3390, client.AdvancedSettings9.RDPPort);
                Assert.Equal("carol", client.UserName);
                Assert.Equal((1024, 768), (client.DesktopWidth, client.DesktopHeight));
                form.Close();
            }
        }

        [Fact]
        public void LinksWithoutASupportedTypeOrLaunchActionStartNothing()
        {
            string args = RecordingProgram(out string program);
            PuTTY.Default.PuttyExe = program;
            WinSCP.Default.WinscpExe = program;
            var launcher = new Launcher();

            var error = Assert.Throws<SABMisconfiguredExeption>(() => launcher.HandleUri(new Uri("sab://launch?connectionType=telnet&serverAddress=h")));
            Assert.Contains("telnet", error.Message);
            Assert.Throws<SABMisconfiguredExeption>(() => launcher.HandleUri(new Uri("sab://launch?serverAddress=h")));
            Assert.False(launcher.HandleUri(new Uri("sab://open?connectionType=ssh&serverAddress=h")));
            Assert.False(launcher.HandleUri(new Uri("https://launch?connectionType=ssh&serverAddress=h")));

            Thread.Sleep(500);
            Assert.False(File.Exists(args));
        }

        [Fact]
        public void SettingsWindowListsEveryPluginAndSavesItsPages()
        {
            PuTTY.Default.Reset();
            RDP.Default.Reset();
            using (var form = new SettingsForm(new Launcher()))
            {
                form.Show();
                var menu = (ListBox)form.Controls["menu"];
                Assert.Equal(new[] { "PuTTY", "Remote Desktop", "WinSCP" }, menu.Items.Cast<string>().OrderBy(label => label));

                menu.SelectedItem = "PuTTY";
                form.Controls.Find("puttyExe", true).Single().Text = "/opt/putty/putty";
                menu.SelectedItem = "Remote Desktop";
                var sizes = (ComboBox)form.Controls.Find("desktopSize", true).Single();
                sizes.SelectedItem = DesktopSize.desktopSizes.Single(size => size.Label == "1024 x 768 (4:3)");
                ((Button)form.Controls["save"]).PerformClick();
            }

            PuTTY.Default.Reload();
            RDP.Default.Reload();
            Assert.Equal("/opt/putty/putty", PuTTY.Default.PuttyExe);
            Assert.Equal(new System.Drawing.Size(1024, 768), RDP.Default.DesktopSize);
        }
    }
}

/*
 * Checks that Contents, the help button and F1 on a focused field all open the HelpProvider's page
 * through the viewer named in MONO_HELP_VIEWER. The viewer is a shell script that appends its
 * first argument to a log, so three opens leave three identical lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    public class HelpTests
    {
        [Fact]
        public void ContentsHelpButtonAndF1OpenTheHelpFileInTheViewer()
        {
            string log = Path.GetTempFileName();
            string viewer = Path.GetTempFileName();
            File.WriteAllText(viewer, "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            Process.Start("chmod", "+x " + viewer).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            MainForm form = Ui.Start();
            string page = Ui.Get<HelpProvider>(form, "HelpProvider").HelpNamespace;

            Ui.Raise(form, "contentsToolStripMenuItem_Click");
            Ui.Raise(form, "helpButton_Click");
            Ui.Get<TextBox>(form, "maxAltitudeTextBox").Focus();
            Ui.Call(form, "ProcessCmdKey", new Message(), Keys.F1);

            // The viewer runs as its own process, so the log is polled for up to 50 × 100 ms until
            // three lines appear.
            for (int i = 0; i < 50 && File.ReadAllLines(log).Length < 3; i++)
                Thread.Sleep(100);
            // The viewer receives the page path with forward slashes.
            string opened = page.Replace('\\', '/');
            Assert.Equal(new[] { opened, opened, opened }, File.ReadAllLines(log));
            Assert.Contains("Calculation tab", File.ReadAllText(Path.Combine(Ui.Output, opened)));
            form.Close();
        }
    }
}

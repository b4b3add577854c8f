using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    public class ReportTests
    {
        [Fact]
        public void ReportHoldsTheProjectTheChosenStarterAndBothCurves()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            ListView list = Ui.Get<ListView>(form, "softStartersListView");
            list.Items[0].Selected = true;
            Ui.Get<ComboBox>(form, "supplyVoltageComboBox").SelectedIndex = 1;
            Ui.Get<ComboBox>(form, "faultContactComboBox").SelectedIndex = 1;
            string report = Path.Combine(Ui.Output, "Report", "Report.html");
            File.Delete(report);

            Ui.Raise(form, "createReportButton_Click");

            string html = File.ReadAllText(report);
            Assert.Contains(Ui.Get<TextBox>(form, "softStarterOrderCodeTextBox").Text, html);
            Assert.Contains(Ui.Get<TextBox>(form, "softStarterTypeDesignationTextBox").Text, html);
            Assert.Contains("Centrifugal fan or liquid pump 2", html);
            Assert.Contains("Motor database version 1.0", html);
            Assert.Contains(((ISoftstarterFamily)list.Items[0].Tag).GetConnectionType(), html);
            Assert.Contains(">" + Ui.Get<TextBox>(form, "startingTimeTextBox").Text, html);
            Assert.Equal(2, Regex.Matches(html, "<img src=\"data:image/png;base64,").Count);
            form.Close();
        }
    }
}

/*
 * Creates the HTML report from the result tab and reads it back from a Report folder under
 * Ui.Output. The first test checks that the report carries the chosen starter's order code and
 * type designation, the load and motor database labels, and the connection type of the first list
 * item's ISoftstarterFamily. It also checks the starting time, two images embedded as base64 PNG
 * data URIs and the intermittence factor of 57. The second test runs inside Ui.WithSwedish and
 * picks Swedish as the report language. It checks that the report text is Swedish while the tab
 * page and load combo box keep their English texts.
 */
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
            Ui.Get<CheckBox>(form, "intermittencecFactorCheckBox").Checked = true;
            Ui.Get<TextBox>(form, "onTextBox").Text = "57";
            Ui.Raise(form, "applyButton_Click");
            ListView list = Ui.Get<ListView>(form, "softStartersListView");
            list.Items[0].Selected = true;
            Ui.Get<ComboBox>(form, "supplyVoltageComboBox").SelectedIndex = 1;
            Ui.Get<ComboBox>(form, "faultContactComboBox").SelectedIndex = 1;
            string report = Path.Combine(Ui.Output, "Report", "Report.html");
            // Deleting the old report means ReadAllText fails if the click writes nothing, instead
            // of passing on a stale file.
            File.Delete(report);

            Ui.Raise(form, "createReportButton_Click");

            string html = File.ReadAllText(report);
            Assert.Contains(Ui.Get<TextBox>(form, "softStarterOrderCodeTextBox").Text, html);
            Assert.Contains(Ui.Get<TextBox>(form, "softStarterTypeDesignationTextBox").Text, html);
            Assert.Contains("Centrifugal fan or liquid pump 2", html);
            Assert.Contains("Motor database version 1.0", html);
            Assert.Contains(((ISoftstarterFamily)list.Items[0].Tag).GetConnectionType(), html);
            // The leading > ties the starting time to the start of an element's text, not to a
            // match inside an attribute or a longer number.
            Assert.Contains(">" + Ui.Get<TextBox>(form, "startingTimeTextBox").Text, html);
            // Exactly two embedded PNG images are expected, one for each curve; Regex.Matches
            // counts non-overlapping occurrences.
            Assert.Equal(2, Regex.Matches(html, "<img src=\"data:image/png;base64,").Count);
            // The anchor named General_IntermittenceFactor must be followed directly by the 57
            // typed at the start.
            Assert.Contains("\"General_IntermittenceFactor\"></a>57<", html);
            form.Close();
        }

        [Fact]
        public void ReportIsWrittenInTheChosenReportLanguage()
        {
            Ui.WithSwedish(() =>
            {
                MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
                Ui.Get<ListView>(form, "softStartersListView").Items[0].Selected = true;
                Ui.Select(Ui.Get<ComboBox>(form, "languageComboBox"), new System.Globalization.CultureInfo("sv").NativeName + " - Swedish");

                Ui.Raise(form, "createReportButton_Click");

                // HtmlDecode turns entities back into characters, so the Swedish words with å and
                // ä match whether or not the report encodes them.
                string html = System.Net.WebUtility.HtmlDecode(File.ReadAllText(Path.Combine(Ui.Output, "Report", "Report.html")));
                Assert.Contains("Allmänna data", html);
                Assert.Contains("Centrifugalfläkt eller vätskepump 2", html);
                // These two asserts show that the report language is kept apart from the user
                // interface, which stays in English.
                Assert.Equal("Input data", Ui.Get<TabPage>(form, "inputTabPage").Text);
                Assert.Equal("Centrifugal fan or liquid pump 2", Ui.Get<ComboBox>(form, "typeOfLoadComboBox").Text);
                form.Close();
            });
        }
    }
}

/*
 * Round-trips a project through save and load on the main form, and checks that a file that is not
 * a project leaves the form's defaults in place. Describe turns a form into one string: the named
 * controls' texts, then the selected motor's poles, power and current, the load shaft speed, the
 * bypass box and ProjectClass.RelativeStartingCurrent. Two forms can then be compared with a
 * single Assert.Equal. The first test fills the input and result tabs and saves. It then reopens
 * the file through LoadProject and through a path passed to Ui.Start, and drives Save, Save As and
 * New project in that order in between.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Any field that saving or loading drops changes the returned string, so one equality
        /// check covers every listed value at once.
        /// </summary>
        static string Describe(MainForm form)
        {
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            LoadClass loads = Ui.Get<LoadClass>(form, "loads");
            // Each name must match a control on the main form; the list spans the input and result
            // tabs, including the starts-per-hour and on-time boxes that are filled only after
            // their check boxes are ticked.
            string[] controls = { "maxAmbientTemperatureTextBox", "maxAltitudeTextBox", "mainVoltageComboBox", "frequencyComboBox",
                "noOfPolesComboBox", "ratedPowerTextBox", "manufacturerTextBox", "typeDesignationTextBox", "typeOfLoadComboBox",
                "loadTorqueAtRatedSpeedTextBox", "loadShaftTextBox", "motorShaftTextBox", "startsPerHourTextBox", "onTextBox" };
            string text = "";
            foreach (string name in controls)
                text += name + "=" + Ui.Get<Control>(form, name).Text + "\n";
            // Motor and load values come from the model objects rather than from controls, so the
            // comparison also fails if loading restores the text boxes but not the selected motor
            // or load.
            return text + motors.SelectedMotor.MotorData.Poles + " poles, " + motors.SelectedMotor.MotorData.RtdPower + " kW, "
                + motors.SelectedMotor.MotorData.RtdIn400 + " A, load speed " + loads.SelectedLoad.LoadShaftSpeed
                + ", bypass " + Ui.Get<CheckBox>(form, "byPassContactorCheckBox").Checked
                + ", relative current " + ProjectClass.RelativeStartingCurrent;
        }

        [Fact]
        public void SavedProjectOpensFromTheMenuAndTheCommandLineAsItWasSaved()
        {
            // The fixed name in the temp folder is overwritten on each run and deleted at the end
            // only when every assert before it passes.
            string file = Path.Combine(Path.GetTempPath(), "BelveVikRoundTrip.ppx");
            MainForm form = Ui.Start();
            Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox").Text = "30";
            Ui.Get<TextBox>(form, "maxAltitudeTextBox").Text = "2000";
            Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "2");
            // The second lambda receives the dialog; only the item whose text is 15 ends up
            // selected, because every other item's Selected is set to false before OK is raised.
            Ui.Modal(() => Ui.Raise(form, "selectMotorButton_Click"), dialog =>
            {
                foreach (ListViewItem item in Ui.Get<ListView>(dialog, "motorsListView").Items)
                    item.Selected = item.Text == "15";
                Ui.Raise(dialog, "okButton_Click");
            });
            Ui.SelectLoad(form, "Centrifugal pump");
            Ui.Modal(() => Ui.Raise(form, "editLoadButton_Click"), dialog =>
            {
                // This 1400 is what the later check for "load speed 1400" looks for, showing that
                // the dialog's edit reached LoadShaftSpeed before the save.
                Ui.Get<TextBox>(dialog, "speedLoadShaftTextBox").Text = "1400";
                Ui.Raise(dialog, "okButton_Click");
            });
            Ui.ShowTab(form, "resultTabPage");
            Ui.Get<CheckBox>(form, "startsPerHourCheckBox").Checked = true;
            Ui.Get<TextBox>(form, "startsPerHourTextBox").Text = "20";
            Ui.Get<CheckBox>(form, "intermittencecFactorCheckBox").Checked = true;
            Ui.Get<TextBox>(form, "onTextBox").Text = "70";
            Ui.Get<CheckBox>(form, "byPassContactorCheckBox").Checked = true;
            // Describe runs after SaveProject, so the snapshot is the form as it was when the file
            // was written.
            Ui.Call(form, "SaveProject", file);
            string saved = Describe(form);
            form.Close();
            Assert.Contains("load speed 1400", saved);

            // A fresh form loads the file; equality with saved means every value in Describe
            // survived the round trip.
            MainForm opened = Ui.Start();
            Ui.Call(opened, "LoadProject", file);
            Assert.Equal(saved, Describe(opened));

            // The ambient temperature becomes 35 and Save writes it back into the same file, which
            // the check on the command-line start later expects in place of 30.
            Ui.Get<TextBox>(opened, "maxAmbientTemperatureTextBox").Text = "35";
            Ui.Raise(opened, "saveToolStripMenuItem_Click");

            // After Save As, Save writes into the new file; after New project it asks for a name.
            string savedAs = Path.Combine(Path.GetTempPath(), "BelveVikSavedAs.ppx");
            // Deleting it first means any content found at savedAs later came from this run's Save
            // As.
            File.Delete(savedAs);
            Ui.Modal(() => Ui.Raise(opened, "saveAsToolStripMenuItem_Click"), dialog => Ui.ChooseFile(dialog, savedAs));
            // first holds the file as saved with 35; the Save with 45 and the Save after New
            // project must both leave it unchanged, which is compared byte for byte below.
            byte[] first = File.ReadAllBytes(file);
            Ui.Get<TextBox>(opened, "maxAmbientTemperatureTextBox").Text = "45";
            Ui.Raise(opened, "saveToolStripMenuItem_Click");
            Ui.Raise(opened, "newProjectToolStripMenuItem_Click");
            // Unlike the Save raised earlier, this one is wrapped in Ui.Modal, and Assert.Single
            // demands exactly one element back.
            Assert.Single(Ui.Modal(() => Ui.Raise(opened, "saveToolStripMenuItem_Click")));
            Assert.Equal(first, File.ReadAllBytes(file));
            opened.Close();

            MainForm fromArgument = Ui.Start(file);
            // Only the ambient temperature differs from the snapshot: 30 became 35 through the
            // plain Save, while 45 went only to savedAs.
            Assert.Equal(saved.Replace("TemperatureTextBox=30", "TemperatureTextBox=35"), Describe(fromArgument));
            fromArgument.Close();
            MainForm fromSavedAs = Ui.Start(savedAs);
            Assert.Equal("45", Ui.Get<TextBox>(fromSavedAs, "maxAmbientTemperatureTextBox").Text);
            fromSavedAs.Close();
            File.Delete(file);
            File.Delete(savedAs);
        }

        [Fact]
        public void AFileThatIsNoProjectLeavesTheDefaultProjectAndSaveAsksForAName()
        {
            // GetTempFileName creates an empty file with a unique name, which is then filled with
            // text that is not a project.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "not a project");
            MainForm form = Ui.Start();
            // Six poles is set first, so finding 4 poles after the load shows that the failed load
            // restored the default project instead of keeping the form's edit.
            Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "6");

            Ui.Call(form, "LoadProject", file);

            Assert.Equal(4, Ui.Get<MotorClass>(form, "motors").SelectedMotor.MotorData.Poles);
            Assert.Equal("No load", Ui.Get<ComboBox>(form, "typeOfLoadComboBox").Text);
            // The unreadable file must not become the target of Save: Ui.Modal yields exactly one
            // element and the file's text stays as written.
            Assert.Single(Ui.Modal(() => Ui.Raise(form, "saveToolStripMenuItem_Click")));
            Assert.Equal("not a project", File.ReadAllText(file));
            form.Close();
            File.Delete(file);
        }
    }
}

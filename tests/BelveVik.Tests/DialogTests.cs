/*
 * Opens MainForm's dialogs through their button and menu handlers and checks what they leave in
 * the main form. It covers the motor list, the motor editor, the load data dialog with its nested
 * curve editor, the starter history, the language list and the about box. Each test builds its own
 * MainForm and closes it. Values read inside a dialog lambda are kept in locals and asserted after
 * the dialog is done.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BelveVik.Properties;
using Xunit;

namespace BelveVik.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SelectMotorShowsTheChosenMotorAndResetGoesBack()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "2");
            // Counts the two-pole catalogue motors. The dialog must list exactly these, so it
            // filters on the poles chosen on the main form.
            int twoPoleMotors = 0;
            foreach (MotorDataType motor in motors.MotorList.MotorData)
                if (motor.MotorProperties.Poles == 2)
                    twoPoleMotors++;

            var shown = Ui.Modal(() => Ui.Raise(form, "selectMotorButton_Click"), dialog =>
            {
                ListView list = Ui.Get<ListView>(dialog, "motorsListView");
                Assert.Equal(twoPoleMotors, list.Items.Count);
                // Selects only the row whose first column reads 15, the rated power the main form
                // must then show.
                foreach (ListViewItem item in list.Items)
                    item.Selected = item.Text == "15";
                Ui.Raise(dialog, "okButton_Click");
            });

            // The button must open one MotorListForm and nothing else.
            Assert.IsType<MotorListForm>(Assert.Single(shown));
            Assert.Equal(15, motors.SelectedMotor.MotorData.RtdPower);
            Assert.Equal(2, motors.SelectedMotor.MotorData.Poles);
            Assert.NotEqual("", motors.SelectedMotor.Manufacturer);
            Assert.Equal(motors.SelectedMotor.Manufacturer, Ui.Get<TextBox>(form, "manufacturerTextBox").Text);
            Assert.Equal(motors.SelectedMotor.TypeDesignation, Ui.Get<TextBox>(form, "typeDesignationTextBox").Text);
            Assert.Equal("15", Ui.Get<TextBox>(form, "ratedPowerTextBox").Text);
            // Choosing a catalogue motor locks the poles combo. Reset to default below unlocks it
            // and clears the manufacturer.
            Assert.False(Ui.Get<ComboBox>(form, "noOfPolesComboBox").Enabled);

            Ui.Raise(form, "resetToDefaultButton_Click");
            Assert.Equal("", Ui.Get<TextBox>(form, "manufacturerTextBox").Text);
            Assert.True(motors.IsDefaultMotorSelected);
            Assert.True(Ui.Get<ComboBox>(form, "noOfPolesComboBox").Enabled);

            // At 60 Hz the chosen motor gets the speed and torque that the list showed for it.
            Ui.Select(Ui.Get<ComboBox>(form, "frequencyComboBox"), "60");
            string[] listed = null;
            Ui.Modal(() => Ui.Raise(form, "selectMotorButton_Click"), dialog =>
            {
                foreach (ListViewItem item in Ui.Get<ListView>(dialog, "motorsListView").Items)
                    if (item.Selected = item.Text == "15")
                        listed = new[] { item.SubItems[2].Text, item.SubItems[4].Text };
                Ui.Raise(dialog, "okButton_Click");
            });
            // Torque is compared in the list's 0.# format, so 97.43 is listed as 97.4. If no 15
            // row exists, listed stays null and this check fails.
            Assert.Equal(listed, new[] { motors.SelectedMotor.MotorData.RtdSpeed400.ToString(), motors.SelectedMotor.MotorData.RtdTn.ToString("0.#") });
            // At 60 Hz the speed no longer equals the catalogue value kept in RtdSpeed400Org.
            Assert.NotEqual(motors.SelectedMotor.MotorData.RtdSpeed400Org, motors.SelectedMotor.MotorData.RtdSpeed400);
            form.Close();
        }

        [Fact]
        public void EditMotorShowsLocalizedOrderedDataAndOkMakesItTheProjectMotor()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            SelectedMotorClass before = motors.SelectedMotor;

            Ui.Modal(() => Ui.Raise(form, "editMotorButton_Click"), dialog =>
            {
                PropertyGrid grid = Ui.Get<PropertyGrid>(dialog, "motorDataPropertyGrid");
                object motor = grid.SelectedObject;
                var order = new List<string>();
                // Display names are collected in the order the object's TypeConverter lists them;
                // the first three and the ninth are then checked.
                foreach (PropertyDescriptor p in TypeDescriptor.GetConverter(motor).GetProperties(motor))
                    order.Add(p.DisplayName);
                Assert.Equal(new[] { "Manufacturer", "Type", "Rated Power" }, order.GetRange(0, 3));
                Assert.Equal("Poles", order[8]);
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(motor);
                // Poles and torque curve offer pick lists through their converters: poles as
                // strings such as 4, curves as letters such as A.
                Assert.Contains("4", props["NumberOfPoles"].Converter.GetStandardValues().Cast<object>());
                Assert.Contains("A", props["MotorTorqueTypeCurve"].Converter.GetStandardValues().Cast<object>());
                Assert.True(props["Frequency"].IsReadOnly);
                // With nothing edited OK stays disabled, so this dialog ends without OK and the
                // project motor must stay the same instance.
                Assert.False(Ui.Get<Button>(dialog, "okButton").Enabled);
            });
            Assert.Same(before, motors.SelectedMotor);

            Ui.Modal(() => Ui.Raise(form, "editMotorButton_Click"), dialog =>
            {
                PropertyGrid grid = Ui.Get<PropertyGrid>(dialog, "motorDataPropertyGrid");
                // Ticking manual edit enables the grid. Poles are then set as the string 6, the
                // form a pick-list entry has.
                Ui.Get<CheckBox>(dialog, "editManualCheckBox").Checked = true;
                Assert.True(grid.Enabled);
                TypeDescriptor.GetProperties(grid.SelectedObject)["NumberOfPoles"].SetValue(grid.SelectedObject, "6");
                Ui.Raise(dialog, "okButton_Click");
            });

            // OK makes the edited data the project motor: six poles, manufacturer OwnDesign, and
            // the poles combo follows.
            Assert.Equal(6, motors.SelectedMotor.MotorData.Poles);
            Assert.Equal("OwnDesign", Ui.Get<TextBox>(form, "manufacturerTextBox").Text);
            Assert.Equal("6", Ui.Get<ComboBox>(form, "noOfPolesComboBox").Text);
            form.Close();
        }

        [Fact]
        public void EditedLoadCurveBecomesAUserLoadThatTheCalculationUses()
        {
            MainForm form = Ui.Start();
            LoadClass loads = Ui.Get<LoadClass>(form, "loads");
            Ui.SelectLoad(form, "Centrifugal fan");
            SelectedLoadClass fan = loads.SelectedLoad;
            Ui.ShowTab(form, "calcTabPage");
            // The fan's starting time is the reference for both checks below.
            string fanTime = Ui.Get<TextBox>(form, "startingTimeTextBox").Text;
            Ui.ShowTab(form, "inputTabPage");

            // A template curve taken in the editor, then Load data cancelled: the fan stays.
            Ui.Modal(() => Ui.Raise(form, "editLoadButton_Click"), dialog =>
            {
                // A curve saved in the editor is not enough. The Load data dialog is cancelled, so
                // neither the selected load nor the starting time may change.
                Ui.Modal(() => Ui.Raise(dialog, "editButton_Click"), editor =>
                {
                    Ui.Raise(editor, "curve1Button_Click");
                    Ui.Raise(editor, "okButton_Click");
                });
                Ui.Raise(dialog, "cancelButton_Click");
            });
            Assert.Same(fan, loads.SelectedLoad);
            Ui.ShowTab(form, "calcTabPage");
            Assert.Equal(fanTime, Ui.Get<TextBox>(form, "startingTimeTextBox").Text);
            Ui.ShowTab(form, "inputTabPage");

            Ui.Modal(() => Ui.Raise(form, "editLoadButton_Click"), dialog =>
            {
                PropertyGrid grid = Ui.Get<PropertyGrid>(dialog, "loadDataPropertyGrid");
                PropertyDescriptor speed = TypeDescriptor.GetProperties(grid.SelectedObject)["LoadSpeed"];
                // LoadSpeed is shown under a localized name and category.
                Assert.Equal("Load speed", speed.DisplayName);
                Assert.Equal("Input data", speed.Category);

                Ui.Modal(() => Ui.Raise(dialog, "editButton_Click"), editor =>
                {
                    foreach (string button in new[] { "curve1Button", "curve2Button", "curve3Button", "curve4Button" })
                        Assert.NotNull(Ui.Get<Button>(editor, button).Image);
                    object curve = Ui.Get<PropertyGrid>(editor, "curveValuesPropertyGrid").SelectedObject;
                    PropertyDescriptorCollection points = TypeDescriptor.GetProperties(curve);
                    // 21 points, each shown as a three-digit percentage with a [%] suffix.
                    Assert.Equal(21, points.Count);
                    Assert.Equal("050 [%]", points["Percent050"].DisplayName);
                    Ui.Raise(editor, "curve1Button_Click");
                    // Template 1 is taken and its first point set to 10, which the check on
                    // Values[0] below finds again.
                    points["Percent000"].SetValue(curve, 10);
                    Ui.Get<TextBox>(editor, "nameTextBox").Text = "My load";
                    Ui.Raise(editor, "okButton_Click");
                });
                Ui.Raise(dialog, "okButton_Click");
            });

            // A load curve index of -1 marks the selected load as the user-edited one, and its
            // name becomes the load combo text.
            Assert.Equal(-1, loads.SelectedLoad.LoadData.LoadCurveIndex);
            Assert.Equal(10, loads.UserEditedTypeCurve.Values[0]);
            Assert.Equal("My load", Ui.Get<ComboBox>(form, "typeOfLoadComboBox").Text);

            Ui.ShowTab(form, "calcTabPage");
            double edited = double.Parse(Ui.Get<TextBox>(form, "startingTimeTextBox").Text);
            Ui.ShowTab(form, "inputTabPage");
            Ui.SelectLoad(form, "Centrifugal fan");
            Ui.ShowTab(form, "calcTabPage");
            // The user load gives a different starting time than the fan chosen again, so the
            // calculation uses the edited curve.
            Assert.NotEqual(edited, double.Parse(Ui.Get<TextBox>(form, "startingTimeTextBox").Text));

            // Load data cancelled after an edit and then a second one saved, or cancelled, keeps
            // the curve that the user load had.
            Ui.ShowTab(form, "inputTabPage");
            Ui.Select(Ui.Get<ComboBox>(form, "typeOfLoadComboBox"), "My load");
            // Cloned, so the comparison is against the values as they are now.
            int[] kept = (int[])loads.UserEditedTypeCurve.Values.Clone();
            foreach (bool saveSecond in new[] { true, false })
            {
                Ui.Modal(() => Ui.Raise(form, "editLoadButton_Click"), dialog =>
                {
                    // On the first pass, two editors are both saved with template 2. On the second
                    // pass, one is saved with template 2 and one has template 4 clicked without
                    // OK. Load data is cancelled each time, so the user curve must stay as kept.
                    foreach (bool save in new[] { true, saveSecond })
                        Ui.Modal(() => Ui.Raise(dialog, "editButton_Click"), editor =>
                        {
                            Ui.Raise(editor, save ? "curve2Button_Click" : "curve4Button_Click");
                            if (save)
                                Ui.Raise(editor, "okButton_Click");
                        });
                    Ui.Raise(dialog, "cancelButton_Click");
                });
                Assert.Equal(kept, loads.UserEditedTypeCurve.Values);
            }
            form.Close();
        }

        [Fact]
        public void EditLoadOkKeepsTheSmallInertiaOfASmallMotor()
        {
            MainForm form = Ui.Start();
            Ui.Get<TextBox>(form, "ratedPowerTextBox").Text = "1.5";
            // The handler is raised by hand, so the 1.5 kW motor is looked up before the heat pump
            // is chosen.
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            Ui.SelectLoad(form, "Heat pump");
            TextBox loadShaft = Ui.Get<TextBox>(form, "loadShaftTextBox"), motorShaft = Ui.Get<TextBox>(form, "motorShaftTextBox");
            Assert.Equal(new[] { "0.009", "0.009" }, new[] { loadShaft.Text, motorShaft.Text });

            Ui.Modal(() => Ui.Raise(form, "editLoadButton_Click"), dialog => Ui.Raise(dialog, "okButton_Click"));

            // OK with nothing changed must leave both inertias at 0.009 and not coarsen them.
            Assert.Equal(new[] { "0.009", "0.009" }, new[] { loadShaft.Text, motorShaft.Text });
            form.Close();
        }

        [Fact]
        public void HistoryListsRejectedTypesWithTheirReasons()
        {
            MainForm form = Ui.Start();
            TextBox power = Ui.Get<TextBox>(form, "ratedPowerTextBox");
            power.Text = "22";
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            Ui.SelectLoad(form, "Centrifugal fan");
            Ui.ShowTab(form, "resultTabPage");
            ListView list = Ui.Get<ListView>(form, "softStartersListView");
            // Selects the second result row; the double-click opens that row's history.
            list.Items[1].Selected = true;

            var lines = new List<string>();
            Ui.Modal(() => Ui.Raise(form, "softStartersListView_DoubleClick"), dialog =>
            {
                foreach (ListViewItem item in Ui.Get<ListView>(dialog, "historyListView").Items)
                    lines.Add(item.Text);
            });

            // Rejected types carry a lower-case reason after the type, and no line holds a
            // capitalised Unsuitable.
            Assert.Contains(lines, l => l.EndsWith(" unsuitable rated current"));
            Assert.DoesNotContain(lines, l => l.Contains("Unsuitable"));
            form.Close();
        }

        [Fact]
        public void ChangeLanguageListsSwedishAndRebuildsTheWindowInIt()
        {
            Ui.WithSwedish(() =>
            {
                MainForm form = Ui.Start();
                var names = new List<string>();
                Ui.Modal(() => Ui.Raise(form, "changeLanguageToolStripMenuItem_Click"), dialog =>
                {
                    ListView list = Ui.Get<ListView>(dialog, "languageListView");
                    foreach (ListViewItem item in list.Items)
                        names.Add(((System.Globalization.CultureInfo)item.Tag).Name);
                    list.Items[names.IndexOf("sv")].Selected = true;
                    Ui.Raise(dialog, "okButton_Click");
                });

                // The first row is the invariant culture, whose name is the empty string.
                Assert.Equal("", names[0]);
                // Choosing a language sets DialogResult to Retry and saves sv, whereas Exit gives
                // Abort.
                Assert.Equal(DialogResult.Retry, form.DialogResult);
                Assert.Equal("sv", Settings.Default.ApplicationLanguage);

                // A new form built under the saved culture must show its tab and load combo in
                // Swedish.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.Default.ApplicationLanguage);
                MainForm rebuilt = Ui.Start();
                Assert.Equal("Indata", Ui.Get<TabPage>(rebuilt, "inputTabPage").Text);
                Assert.Equal("Ingen last", Ui.Get<ComboBox>(rebuilt, "typeOfLoadComboBox").Text);
                rebuilt.Close();
            });
        }

        [Fact]
        public void AboutShowsProgramAndDatabaseVersions()
        {
            MainForm form = Ui.Start();
            string text = null, version = null, description = null;

            Ui.Modal(() => Ui.Raise(form, "aboutBelveVikToolStripMenuItem_Click"), dialog =>
            {
                text = dialog.Text;
                version = Ui.Get<Label>(dialog, "labelVersion").Text;
                description = Ui.Get<TextBox>(dialog, "textBoxDescription").Text;
            });

            Assert.Equal("About BelveVik", text);
            // The version line comes from the program assembly. The description must name the
            // motor database version from MotorList and the PSTB database.
            Assert.Equal("Version " + typeof(MainForm).Assembly.GetName().Version, version);
            Assert.Contains("Motor database version " + Ui.Get<MotorClass>(form, "motors").MotorList.Version, description);
            Assert.Contains("PSTB soft starter database version", description);
            form.Close();
        }
    }
}

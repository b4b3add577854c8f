/*
 * Exercises MainForm through its controls and handlers. It covers the default project at start and
 * the limits on ambient temperature and altitude. It checks how voltage, frequency, poles and
 * rated power rescale the catalogue motor, and how the load type sets inertia and curve. It also
 * covers the calculation and result tabs, order codes for a picked starter, New project and Exit.
 * Each test builds its own form and closes it.
 */
using System.Windows.Forms;
using Xunit;

namespace BelveVik.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTheDefaultProject()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");

            Assert.Equal("400", Ui.Get<ComboBox>(form, "mainVoltageComboBox").Text);
            Assert.Equal("50", Ui.Get<ComboBox>(form, "frequencyComboBox").Text);
            Assert.Equal("40", Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox").Text);
            Assert.Equal("1000", Ui.Get<TextBox>(form, "maxAltitudeTextBox").Text);
            Assert.Equal(4, motors.SelectedMotor.MotorData.Poles);
            Assert.Equal(11, motors.SelectedMotor.MotorData.RtdPower);
            Assert.Same(Ui.Get<TabPage>(form, "inputTabPage"), Ui.Get<TabControl>(form, "mainTabControl").SelectedTab);
            Assert.Equal("No load", Ui.Get<ComboBox>(form, "typeOfLoadComboBox").Text);
            Assert.True(Ui.ColouredPixels(Ui.Get<Panel>(form, "motorCurvePanel")) > 100);
            // The motor curve is drawn from the start, while the load curve panel stays empty
            // under No load.
            Assert.Equal(0, Ui.ColouredPixels(Ui.Get<Panel>(form, "loadCurvePanel")));
            form.Close();
        }

        [Fact]
        public void GeneralDataLimitsAndVoltageRescaleTheMotor()
        {
            MainForm form = Ui.Start();
            TextBox ambient = Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox");
            TextBox altitude = Ui.Get<TextBox>(form, "maxAltitudeTextBox");
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");

            ambient.Text = "61";
            // 61 °C is refused with one message and reset to 40, while -25 °C is accepted without
            // any.
            Assert.Single(Ui.Modal(() => Ui.Raise(form, "maxAmbientTemperatureTextBox_Leave")));
            Assert.Equal("40", ambient.Text);
            ambient.Text = "-25";
            Assert.Empty(Ui.Modal(() => Ui.Raise(form, "maxAmbientTemperatureTextBox_Leave")));
            Assert.Equal("-25", ambient.Text);

            altitude.Text = "4001";
            // 4001 m is refused and the altitude goes back to 1000.
            Assert.Single(Ui.Modal(() => Ui.Raise(form, "maxAltitudeTextBox_Leave")));
            Assert.Equal("1000", altitude.Text);

            Ui.Select(Ui.Get<ComboBox>(form, "mainVoltageComboBox"), "690");
            double catalogue = motors.SelectedMotor.MotorData.RtdIn400Org;
            // At 690 V the catalogue 400 V current is scaled by 400/690 and rounded to one
            // decimal: 21.0 A becomes 12.2 A.
            Assert.Equal(System.Math.Round(catalogue * 400 / 690, 1), motors.SelectedMotor.MotorData.RtdIn400);

            int speed = motors.SelectedMotor.MotorData.RtdSpeed400;
            Ui.Select(Ui.Get<ComboBox>(form, "frequencyComboBox"), "60");
            // 60 Hz multiplies the speed by 1.2, rounded to a whole number: 1460 rpm becomes 1752
            // rpm.
            Assert.Equal((int)System.Math.Round(speed * 1.2), motors.SelectedMotor.MotorData.RtdSpeed400);
            form.Close();
        }

        [Fact]
        public void PolesAndRatedPowerLookUpTheCatalogueMotor()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");

            Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "2");
            Assert.Equal(2, motors.SelectedMotor.MotorData.Poles);

            TextBox power = Ui.Get<TextBox>(form, "ratedPowerTextBox");
            power.Text = "22";
            // Validating is called before the TextChanged handler. The two poles chosen earlier
            // must survive the power lookup.
            Ui.Call(form, "ratedPowerTextBox_Validating", power, new System.ComponentModel.CancelEventArgs());
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            Assert.Equal(2, motors.SelectedMotor.MotorData.Poles);
            Assert.Equal(22, motors.SelectedMotor.MotorData.RtdPower);
            // Rated torque is 30000·P/(π·n), from kW and rpm to Nm: 22 kW at 2940 rpm gives about
            // 71.46 Nm. Both sides are rounded to six decimals.
            Assert.Equal(System.Math.Round(30000 * 22 / (System.Math.PI * motors.SelectedMotor.MotorData.RtdSpeed400), 6),
                System.Math.Round(motors.SelectedMotor.MotorData.RtdTn, 6));
            form.Close();
        }

        [Fact]
        public void LoadTypeSetsInertiaAndTheLoadCurve()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            LoadClass loads = Ui.Get<LoadClass>(form, "loads");

            Ui.SelectLoad(form, "Centrifugal fan");

            Assert.Equal("Centrifugal fan", loads.SelectedLoad.LoadData.Name);
            // The load's inertia is a multiple of the motor's Jrot, and both shaft boxes show the
            // product with two decimals.
            double inertia = loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * motors.SelectedMotor.MotorData.Jrot;
            Assert.Equal(inertia.ToString("0.00"), Ui.Get<TextBox>(form, "loadShaftTextBox").Text);
            Assert.Equal(inertia.ToString("0.00"), Ui.Get<TextBox>(form, "motorShaftTextBox").Text);
            Assert.False(Ui.Get<TextBox>(form, "loadTorqueAtRatedSpeedTextBox").ReadOnly);
            Assert.True(Ui.ColouredPixels(Ui.Get<Panel>(form, "loadCurvePanel")) > 100);

            Ui.Get<TextBox>(form, "loadTorqueAtRatedSpeedTextBox").Text = "150";
            // Torque at rated speed above 100 is set back to 100 as soon as the text changes.
            Assert.Equal("100", Ui.Get<TextBox>(form, "loadTorqueAtRatedSpeedTextBox").Text);
            form.Close();
        }

        [Fact]
        public void CalculationTabShowsTheStartAndRecomputesFromTheRelativeCurrent()
        {
            MainForm form = Ui.StartOn("calcTabPage", "Centrifugal fan");

            double time = double.Parse(Ui.Get<TextBox>(form, "startingTimeTextBox").Text);
            // The fan start must take 5 to 15 s at a relative current of 4.0.
            Assert.InRange(time, 5, 15);
            Assert.Equal("4.0", Ui.Get<TextBox>(form, "relativeCurrentTextBox").Text);
            Assert.StartsWith("The minimum allowed starting time is:", Ui.Get<Label>(form, "minimumStartingTimeLabel").Text);
            Assert.False(Ui.Get<Label>(form, "motorWillNotStartLabel").Visible);
            Assert.True(Ui.ColouredPixels(Ui.Get<Panel>(form, "torquePanel")) > 100);
            Assert.True(Ui.ColouredPixels(Ui.Get<Panel>(form, "currentPanel")) > 100);
            double current = double.Parse(Ui.Get<TextBox>(form, "absoluteCurrentTextBox").Text);

            TextBox relative = Ui.Get<TextBox>(form, "relativeCurrentTextBox");
            relative.Focus();
            relative.Text = "5";
            Assert.True(double.Parse(Ui.Get<TextBox>(form, "startingTimeTextBox").Text) < time);
            // Absolute current scales with relative current, compared to zero decimals: 88 A at
            // 4.0 becomes 110 A at 5.
            Assert.Equal(current * 5 / 4, double.Parse(Ui.Get<TextBox>(form, "absoluteCurrentTextBox").Text), 0);

            relative.Text = "1.5";
            // At a relative current of 1.5 the will-not-start label must show.
            Assert.True(Ui.Get<Label>(form, "motorWillNotStartLabel").Visible);
            form.Close();
        }

        [Fact]
        public void ResultTabListsSixStartersAndApplyUsesTheInputs()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");

            var rows = Ui.Rows(form);
            Assert.Equal(6, rows.Count);
            Assert.Contains("PS S", rows[0]);
            // Six starters are listed, a PS S type first and none marked not available.
            Assert.DoesNotContain(rows, r => r.Contains("not available"));
            string first = rows[0];

            Ui.Get<CheckBox>(form, "startsPerHourCheckBox").Checked = true;
            Ui.Get<TextBox>(form, "startsPerHourTextBox").Text = "60";
            Assert.True(Ui.Get<Button>(form, "applyButton").Enabled);
            // 60 starts per hour enables Apply. Applying changes the first row and disables Apply
            // again.
            Ui.Raise(form, "applyButton_Click");

            Assert.NotEqual(first, Ui.Rows(form)[0]);
            Assert.False(Ui.Get<Button>(form, "applyButton").Enabled);
            form.Close();
        }

        [Fact]
        public void EachFamilyComputedAgainGivesTheSameRowOrNoneWhenNothingFits()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            var rows = Ui.Rows(form);
            var families = new System.Collections.Generic.List<ISoftstarterFamily>();
            foreach (ListViewItem item in Ui.Get<ListView>(form, "softStartersListView").Items)
                families.Add((ISoftstarterFamily)item.Tag);
            // Recomputes each family with the method held in its calcMethod field and refills the
            // list, so unchanged input must give unchanged rows.
            void ComputeAgain()
            {
                foreach (ISoftstarterFamily family in families)
                    family.Calculate(Ui.Get<Softstarter.CalculationsBaseClass.CalculationMethods>(family, "calcMethod"));
                Ui.Call(form, "FillSoftStarterListView");
            }

            ComputeAgain();
            Assert.Equal(rows, Ui.Rows(form));

            // 61 °C is set on each family's inputs directly, past the form's check, and then no
            // starter fits.
            families.ForEach(family => family.InputProperties.AmbientTemperature = 61);
            ComputeAgain();
            Assert.All(Ui.Rows(form), row => Assert.Contains("not available", row));
            form.Close();
        }

        [Fact]
        public void PickedStarterGetsItsOrderCodeFromSupplyVoltageAndFaultContact()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            ListView list = Ui.Get<ListView>(form, "softStartersListView");
            ComboBox supply = Ui.Get<ComboBox>(form, "supplyVoltageComboBox");
            ComboBox fault = Ui.Get<ComboBox>(form, "faultContactComboBox");
            TextBox orderCode = Ui.Get<TextBox>(form, "softStarterOrderCodeTextBox");
            TextBox type = Ui.Get<TextBox>(form, "softStarterTypeDesignationTextBox");

            list.Items[0].Selected = true;
            // Selecting a row alone leaves the order code empty.
            Assert.Equal("", orderCode.Text);
            supply.SelectedIndex = 1;
            fault.SelectedIndex = 2;

            string familyCode = ((ISoftstarterFamily)list.Items[0].Tag).GetOrderCode();
            // The code keeps the family code's first 14 characters and ends in 2001 for these two
            // choices, and the type gains FC.
            Assert.Equal(familyCode.Remove(14) + "2001", orderCode.Text);
            Assert.EndsWith("FC", type.Text);
            Assert.True(Ui.Get<Button>(form, "createReportButton").Enabled);

            // After Apply the list has no selected row, while the combos keep their items.
            Ui.Raise(form, "applyButton_Click");
            // Passes if changing the supply voltage with no row selected raises no exception.
            supply.SelectedIndex = 2;
            form.Close();
        }

        [Fact]
        public void NewProjectGoesBackToTheDefaultProject()
        {
            MainForm form = Ui.Start();
            Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "6");
            Ui.SelectLoad(form, "Mill");
            Ui.ShowTab(form, "calcTabPage");

            Ui.Raise(form, "newProjectToolStripMenuItem_Click");

            // After 6 poles, Mill and the calculation tab were chosen, New project returns to the
            // input tab, the 4-pole motor and No load.
            Assert.Same(Ui.Get<TabPage>(form, "inputTabPage"), Ui.Get<TabControl>(form, "mainTabControl").SelectedTab);
            Assert.Equal(4, Ui.Get<MotorClass>(form, "motors").SelectedMotor.MotorData.Poles);
            Assert.Equal("No load", Ui.Get<ComboBox>(form, "typeOfLoadComboBox").Text);
            form.Close();
        }

        [Fact]
        public void ExitClosesTheWindowWithoutRebuildingIt()
        {
            MainForm form = Ui.Start();
            Ui.Raise(form, "exitToolStripMenuItem_Click");
            // Exit gives Abort, not the Retry of a language change, and closes the form.
            Assert.Equal(DialogResult.Abort, form.DialogResult);
            Assert.True(form.IsDisposed || !form.Visible);
        }
    }
}

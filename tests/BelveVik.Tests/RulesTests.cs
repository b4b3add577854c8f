/*
 * Checks one rule of the sizing per test by driving MainForm and its dialogs and reading the
 * models behind them: MotorClass, LoadClass, SelectedMotorClass and the ISoftstarterFamily objects
 * in the starter list. Tests that compare starters read the rows returned by Ui.Rows as
 * '|'-separated strings. In those rows, field index 4 is parsed as the number of starts and index
 * 1 or 5 selects a starter. Most tests change an input on one tab and then call ShowTab for the
 * result or calculation tab before reading. The results therefore depend on the order in which
 * tabs are visited.
 */
using System.Linq;
using System.Windows.Forms;
using BelveVik.Load;
using Xunit;

namespace BelveVik.Tests
{
    /// <summary>The rules that the jobs rest on, each through the program's own classes.</summary>
    public class RulesTests
    {
        [Fact]
        public void CatalogueLookupTakesTheNextLargerMotorOrTheLargestOne()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            // First and Last assume the 4-pole entries run in rising power: First finds the
            // smallest 4-pole motor of at least 9 kW, and Last is taken as the largest.
            var fourPoles = motors.MotorList.MotorData.Where(m => m.MotorProperties.Poles == 4).ToList();
            TextBox power = Ui.Get<TextBox>(form, "ratedPowerTextBox");

            power.Text = "9";
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            // The speed comes from the catalogue motor that was picked, while the rated power
            // keeps the typed 9.
            Assert.Equal(fourPoles.First(m => m.MotorProperties.RtdPower >= 9).MotorProperties.RtdSpeed400, motors.SelectedMotor.MotorData.RtdSpeed400);
            Assert.Equal(9, motors.SelectedMotor.MotorData.RtdPower);

            // No 4-pole entry reaches 900 kW, so the last entry supplies the speed while the power
            // stays at 900.
            power.Text = "900";
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            Assert.Equal(fourPoles.Last().MotorProperties.RtdSpeed400, motors.SelectedMotor.MotorData.RtdSpeed400);
            Assert.Equal(900, motors.SelectedMotor.MotorData.RtdPower);
            form.Close();
        }

        [Fact]
        public void DolStartingCurrentIsTheMotorsWhateverTheCurrentTableStartsAt()
        {
            MainForm form = Ui.Start();
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            // Writing 95 into the first value of the first current table would change the result
            // if the DOL current were read from the table's start; the assert expects RtdIst400
            // instead, to six decimal places.
            motors.MotorList.MotorCurrentList[0].Values[0] = 95;

            Ui.Raise(form, "ratedPowerTextBox_TextChanged");

            Assert.Equal(motors.SelectedMotor.MotorData.RtdIst400, motors.SelectedMotor.CurrentDOLRelValues[0], 6);
            form.Close();
        }

        [Fact]
        public void TypedStartingTimeFindsTheStartingCurrentUpToTheMaximum()
        {
            MainForm form = Ui.StartOn("calcTabPage", "Centrifugal fan");
            TextBox time = Ui.Get<TextBox>(form, "startingTimeTextBox");
            time.Focus();

            time.Text = "20";
            // At a typed 20 s the relative current must fall below 4.
            Assert.True(double.Parse(Ui.Get<TextBox>(form, "relativeCurrentTextBox").Text) < 4);

            // 121 is past the maximum: Ui.Modal yields exactly one element and the text is set
            // back to 120.
            Assert.Single(Ui.Modal(() => time.Text = "121"));
            Assert.Equal("120", time.Text);
            form.Close();
        }

        [Fact]
        public void WithoutAStartingCurrentLimitTheMotorTakesTheDolCurrent()
        {
            MainForm form = Ui.StartOn("calcTabPage", "Centrifugal fan");
            TextBox current = Ui.Get<TextBox>(form, "relativeCurrentTextBox");
            current.Focus();
            // Zero as relative current is the no-limit case named by the test; the finally block
            // restores 4 even if selecting two poles throws.
            current.Text = "0";

            Ui.ShowTab(form, "inputTabPage");
            try
            {
                Ui.Select(Ui.Get<ComboBox>(form, "noOfPolesComboBox"), "2");
            }
            finally
            {
                current.Text = "4";
            }

            SelectedMotorClass motor = Ui.Get<MotorClass>(form, "motors").SelectedMotor;
            Assert.Equal(2, motor.MotorData.Poles);
            // Assert.Equal compares the two current curves element by element, so without a limit
            // every point must equal the DOL curve.
            Assert.Equal(motor.CurrentDOLAbsValues, motor.CurrentAbsValues);
            form.Close();
        }

        [Fact]
        public void AMotorThatCannotStartGivesNoResult()
        {
            MainForm form = Ui.StartOn("calcTabPage", "Conveyor belt");
            // With a conveyor belt the label shows; moving to the result tab then yields one
            // element from Ui.Modal, the starter group is disabled and no rows are listed.
            Assert.True(Ui.Get<Label>(form, "motorWillNotStartLabel").Visible);

            Assert.Single(Ui.Modal(() => Ui.ShowTab(form, "resultTabPage")));
            Assert.False(Ui.Get<GroupBox>(form, "suitableSoftstartersgroupBox").Enabled);
            Assert.Empty(Ui.Rows(form));
            form.Close();
        }

        [Fact]
        public void AltitudeDeratesTheStartersOnceEachTimeTheResultTabIsShown()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            var atSeaLevel = Ui.Rows(form);
            Ui.ShowTab(form, "inputTabPage");
            Ui.Get<TextBox>(form, "maxAltitudeTextBox").Text = "4000";

            Ui.ShowTab(form, "resultTabPage");
            var high = Ui.Rows(form);
            Ui.ShowTab(form, "calcTabPage");
            // high is read on the first return to the result tab and again after a detour through
            // calcTabPage; equal rows show that derating is not applied twice, and going back to
            // 1000 m restores the sea-level rows.
            Ui.ShowTab(form, "resultTabPage");

            Assert.NotEqual(atSeaLevel, high);
            Assert.Equal(high, Ui.Rows(form));
            Ui.ShowTab(form, "inputTabPage");
            Ui.Get<TextBox>(form, "maxAltitudeTextBox").Text = "1000";
            Ui.ShowTab(form, "resultTabPage");
            Assert.Equal(atSeaLevel, Ui.Rows(form));
            form.Close();
        }

        [Fact]
        public void MainVoltageAndAmbientTemperatureLimitTheTypes()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            // With the default main voltage no row contains |690|; after choosing 690, at least
            // one row does and every row either has it or reads not available.
            Assert.All(Ui.Rows(form), row => Assert.DoesNotContain("|690|", row));

            Ui.ShowTab(form, "inputTabPage");
            Ui.Select(Ui.Get<ComboBox>(form, "mainVoltageComboBox"), "690");
            Ui.ShowTab(form, "resultTabPage");
            Assert.Contains(Ui.Rows(form), row => row.Contains("|690|"));
            Assert.All(Ui.Rows(form), row => Assert.True(row.Contains("|690|") || row.Contains("not available")));

            Ui.ShowTab(form, "inputTabPage");
            Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox").Text = "60";
            Ui.ShowTab(form, "resultTabPage");
            ISoftstarterFamily family = (ISoftstarterFamily)Ui.Get<ListView>(form, "softStartersListView").Items[0].Tag;
            // At 60 degrees the first family must be marked not available or have a rated current
            // below 60.
            Assert.True(family.OutputProperties.TypeDesignation.Contains("not available") || family.OutputProperties.RatedCurrent < 60);
            form.Close();
        }

        [Fact]
        public void TheStartingTimeIsCheckedAgainstTheCapacityOfItsOwnTimeSlot()
        {
            // 17.5 kW draws 29.7 A; four times that (119 A) fits the 30 A units' 123 A for the
            // 12.5 s slot, which holds the fan's 11 s start, but not their 117 A for 15 s.
            MainForm form = Ui.Start();
            TextBox power = Ui.Get<TextBox>(form, "ratedPowerTextBox");
            power.Text = "17.5";
            // The validating handler is called directly with a new CancelEventArgs before
            // TextChanged is raised, so 17.5 goes through both handlers before the load is picked
            // and the result tab opened.
            Ui.Call(form, "ratedPowerTextBox_Validating", power, new System.ComponentModel.CancelEventArgs());
            Ui.Raise(form, "ratedPowerTextBox_TextChanged");
            Ui.SelectLoad(form, "Centrifugal fan");
            Ui.ShowTab(form, "resultTabPage");

            // Row index 1 must hold PSS30/52-500, with bars on both sides so that only the whole
            // field matches.
            Assert.Contains("|PSS30/52-500|", Ui.Rows(form)[1]);
            form.Close();
        }

        [Fact]
        public void AStartOfTwoSecondsHeatsTheHeatSinkAsASlightlyLongerOne()
        {
            MainForm form = Ui.StartOn("calcTabPage", "Heat pump");
            // StartsAfter types a starting time on the calculation tab, opens the result tab and
            // returns field index 4 of row 1 as the starts value.
            int StartsAfter(string seconds)
            {
                Ui.ShowTab(form, "calcTabPage");
                TextBox time = Ui.Get<TextBox>(form, "startingTimeTextBox");
                time.Focus();
                time.Text = seconds;
                Ui.ShowTab(form, "resultTabPage");
                return int.Parse(Ui.Rows(form)[1].Split('|')[4]);
            }

            int longer = StartsAfter("2.1");
            // A 2 s start must allow at least as many starts as a 2.1 s one and at most five more,
            // so the shorter start heats the heat sink about as much as the longer one.
            Assert.InRange(StartsAfter("2"), longer, longer + 5);
            form.Close();
        }

        [Fact]
        public void BypassGivesMoreStartsExceptForTheInternallyBypassedFamily()
        {
            MainForm form = Ui.StartOn("resultTabPage", "Centrifugal fan");
            var without = Ui.Rows(form);

            Ui.Get<CheckBox>(form, "byPassContactorCheckBox").Checked = true;
            Ui.Raise(form, "applyButton_Click");
            var with = Ui.Rows(form);

            // Starts parses the fifth '|'-separated field of a row as an int.
            int Starts(string row) => int.Parse(row.Split('|')[4]);
            // The PSTB in line has the PS S unit's thermal data, so a bypassed PS S starts no
            // more often than it.
            Assert.InRange(Starts(with[1]), Starts(without[1]) + 1, Starts(with[5]));
            Assert.Equal(Starts(without[5]), Starts(with[5]));
            form.Close();
        }

        [Fact]
        public void LoadShaftInertiaIsSeenAtTheMotorShaftThroughTheSpeedRatio()
        {
            MainForm form = Ui.Start();
            Ui.SelectLoad(form, "Mill");
            MotorClass motors = Ui.Get<MotorClass>(form, "motors");
            // The dialog is built directly from the form's motors and loads with the argument 1,
            // so its labels can be read without showing it.
            LoadDataForm dialog = new LoadDataForm(motors, Ui.Get<LoadClass>(form, "loads"), 1);

            Ui.Get<TextBox>(dialog, "loadShaftTextBox").Text = "4";
            // With the load shaft at half the motor's rated speed the ratio is 1/2, so 4 on the
            // load shaft times 0.5 squared gives 1.0 at the motor, checked to two decimals.
            Ui.Get<TextBox>(dialog, "speedLoadShaftTextBox").Text = (motors.SelectedMotor.MotorData.RtdSpeed400 / 2).ToString();

            double atMotor = double.Parse(Ui.Get<Label>(dialog, "loadTextLabel").Text);
            Assert.Equal(1.0, atMotor, 2);
            dialog.Close();
            form.Close();
        }
    }
}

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
            form.Close();
        }

        [Fact]
        public void AmbientTemperatureOutsideItsRangeIsResetWithAMessage()
        {
            MainForm form = Ui.Start();
            TextBox ambient = Ui.Get<TextBox>(form, "maxAmbientTemperatureTextBox");
            ambient.Text = "70";

            var shown = Ui.Modal(() => Ui.Raise(form, "maxAmbientTemperatureTextBox_Leave"));

            Assert.Single(shown);
            Assert.Equal("40", ambient.Text);
            form.Close();
        }
    }
}

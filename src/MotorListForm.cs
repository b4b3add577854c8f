/*
 * A dialog that lists the motors of the given MotorClass whose pole count matches the project's.
 * Each row shows power, type designation, speed, current and torque. The row whose designation
 * matches the motor already selected in the MotorClass is preselected. Choosing a row, by OK or by
 * double-click, calls motors.FindMotor with that row's designation. SelectedMotor then reads the
 * result back from the same MotorClass, so the choice is stored in the shared MotorClass and not
 * in the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BelveVik.Properties;

namespace BelveVik
{
    public partial class MotorListForm : Form
	{
		public SelectedMotorClass SelectedMotor
		{
            get { return motors.SelectedMotor; }
		}

        private MotorClass motors;
        private int mainVoltage;

		public MotorListForm(MotorClass motors, string manufacturer, string typeDesignation)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            Icon = Resources.BelveVikIcon;

            this.motors = motors;
            this.mainVoltage = ProjectClass.MainVoltage.Value;

            voltageTextBox.Text = ProjectClass.MainVoltage.Value.ToString();
            frequenceTextBox.Text = ProjectClass.Frequency.Value.ToString();
            noOfPolesTextBox.Text = ProjectClass.NumberOfPoles.ToString();
            ListViewItem selectedListViewItem = null;
            // Fill listview
            foreach (MotorDataType motor in motors.MotorList.MotorData)
            {
                // Motors with any other pole count are left out of the list entirely.
                if (motor.MotorProperties.Poles == ProjectClass.NumberOfPoles.Value)
                {
                    // Add item to list view
                    string[] textRow = { motor.MotorProperties.RtdPower.ToString(), 
                                         motor.TypeDesignation, 
                                         MotorClass.GetMotorSpeed(motor.MotorProperties.RtdSpeed400, motors.FrequencyRatio).ToString(), 
                                         MotorClass.RecalcMotorRatedCurrent(motor.MotorProperties.RtdIn400).ToString(),
                                         MotorClass.RecalcMotorRatedTorque(motor.MotorProperties.RtdTn, motor.MotorProperties.RtdPower, MotorClass.GetMotorSpeed(motor.MotorProperties.RtdSpeed400, motors.FrequencyRatio)).ToString("0.#")};
                    // Columns follow the header order: power, designation, speed, current, torque.
                    // GetSelectedMotor reads SubItems[1], so the designation must stay second.
                    ListViewItem item = new ListViewItem(textRow);

                    // If several rows share the designation, the last one added is the one
                    // preselected.
                    if (motor.TypeDesignation == motors.SelectedMotor.TypeDesignation)
                    {
                        selectedListViewItem = item;
                    }
                    motorsListView.Items.Add(item);
                }
            }
            // With no matching row nothing is preselected, so OK without a click returns Cancel.
            if (selectedListViewItem != null)
            {
                selectedListViewItem.Selected = true;
            }
		}

		public new DialogResult ShowDialog()
		{
			return base.ShowDialog();
		}

        /// <summary>
        /// Precondition: at least one row is selected, which OK checks first; the first selected
        /// row's designation is looked up in motors.
        /// </summary>
        private void GetSelectedMotor()
        {
            string name = motorsListView.SelectedItems[0].SubItems[1].Text;
            motors.FindMotor(name);
        }
        private void okButton_Click(object sender, EventArgs e)
        {
            OK();
        }
        private void OK()
        {
            // OK with no selection returns Cancel and leaves the MotorClass selection unchanged.
            if (motorsListView.SelectedItems.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
                GetSelectedMotor();
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
            Close();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void motorsListView_DoubleClick(object sender, EventArgs e)
        {
            OK();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (motorsListView.SelectedItems.Count == 1)
            {
                motorsListView.SelectedItems[0].EnsureVisible();
            }
        }

        /// <summary>
        /// Each time the form is activated, the single selected row is scrolled into view, so a
        /// preselected motor far down the list is visible.
        /// </summary>
        private void MotorListForm_Activated(object sender, EventArgs e)
        {
            if (motorsListView.SelectedItems.Count == 1)
            {
                motorsListView.SelectedItems[0].EnsureVisible();
            }
        }
	}
}

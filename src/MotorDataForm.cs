/*
 * Dialog for viewing and manually editing the selected motor's data in a property grid, while a
 * torque curve is drawn on a panel. The constructor clones motors.SelectedMotor, and every edit
 * works on that copy. Only the OK handler puts the copy back as the selected motor, so Cancel or
 * closing the window leaves the original reference in place. Each change of a grid value reruns
 * UpdateCurve, which recomputes the curve from the copy through motorCurve, and the panel's Paint
 * handler draws it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.PropertyGridProperties;
using BelveVik.Properties;
using BelveVik.Graphics;

namespace BelveVik
{
    public class MotorDataForm : Form
    {
        #region Private properties

        private IContainer components;
        private CheckBox editManualCheckBox;
        private GroupBox groupBox2;
        private Button cancelButton;
        private Button okButton;
        private Panel motorPanel;
        private PropertyGrid motorDataPropertyGrid;
        /// <summary>
        /// Shared by motorProperties, UpdateCurve and the panel's Paint handler, so all three work
        /// on the same curve data.
        /// </summary>
        private MotorCurveClass motorCurve;
        private MotorClass motors;
        /// <summary>
        /// Working copy of the selected motor; it is assigned back to motors only in
        /// okButton_Click.
        /// </summary>
        private SelectedMotorClass copiedMotor;
        private MotorDataPropertyClass motorProperties;
        private int mainVoltage;
        private int frequency;
        private double relativeStartingCurrent;

        #endregion
        #region Constructors

        public MotorDataForm(MotorClass motors)
        {
            this.Icon = BelveVik.Properties.Resources.BelveVikIcon;
            // The clone is taken before the form is built, so motors.SelectedMotor itself is never
            // passed to the grid or the curve.
            copiedMotor = (SelectedMotorClass)motors.SelectedMotor.Clone();
            this.motors = motors;
            this.mainVoltage = ProjectClass.MainVoltage.Value;
            this.frequency = ProjectClass.Frequency.Value;
            this.relativeStartingCurrent = ProjectClass.RelativeStartingCurrent.Value;

            // InitializeComponent must run first, because InitForm hands motorPanel to
            // MotorCurveClass and reads the grid and buttons.
            InitializeComponent();
            InitForm();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorDataForm));
            this.editManualCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.motorDataPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.motorPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // editManualCheckBox
            // 
            resources.ApplyResources(this.editManualCheckBox, "editManualCheckBox");
            this.editManualCheckBox.Name = "editManualCheckBox";
            this.editManualCheckBox.UseVisualStyleBackColor = true;
            this.editManualCheckBox.CheckedChanged += new System.EventHandler(this.editManualCheckBox_CheckedChanged);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.motorDataPropertyGrid);
            this.groupBox2.Controls.Add(this.motorPanel);
            this.groupBox2.Controls.Add(this.editManualCheckBox);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // motorDataPropertyGrid
            // 
            resources.ApplyResources(this.motorDataPropertyGrid, "motorDataPropertyGrid");
            this.motorDataPropertyGrid.Name = "motorDataPropertyGrid";
            this.motorDataPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.motorDataPropertyGrid.ToolbarVisible = false;
            this.motorDataPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.motorDataPropertyGrid_PropertyValueChanged);
            // 
            // motorPanel
            // 
            resources.ApplyResources(this.motorPanel, "motorPanel");
            this.motorPanel.Name = "motorPanel";
            this.motorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.motorPanel_Paint);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // MotorDataForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotorDataForm";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Private methods
        /// <summary>
        /// OK starts disabled and only the manual-edit checkbox handler enables it, so the dialog
        /// cannot be confirmed until manual editing is turned on; a disabled AcceptButton also
        /// ignores Enter.
        /// </summary>
        private void InitForm()
        {
            motorCurve = new MotorCurveClass(motorPanel);
            motorProperties = new MotorDataPropertyClass(copiedMotor, motorCurve);

            okButton.Enabled = false;
            CreateMotorData();
        }


        private void CreateMotorData()
        {
            if (copiedMotor.IsSelectedManualEdited)
            {
                // The CheckedChanged handler is already wired, so setting Checked here runs
                // editManualCheckBox_CheckedChanged at once. That enables the grid and OK,
                // disables the box and writes its own Manufacturer and TypeDesignation. Those two
                // values are then overwritten by the lines below.
                editManualCheckBox.Checked = true;
            }

            motorDataPropertyGrid.SelectedObject = motorProperties;

            // The default motor gets empty name fields; any other motor shows the manufacturer and
            // type of the original selected motor, not the clone.
            if (motors.IsDefaultMotorSelected)
            {
                motorProperties.Manufacturer = "";
                motorProperties.TypeDesignation = "";
            }
            else
            {
                motorProperties.Manufacturer = motors.SelectedMotor.Manufacturer;
                motorProperties.TypeDesignation = motors.SelectedMotor.TypeDesignation;
            }
            UpdateCurve();
        }

        #endregion
        #region Event handlers

        /// <summary>
        /// Only the change from unchecked to checked does anything. Because the box is then
        /// disabled, the switch is one-way for the life of the dialog. It marks the copy as
        /// manually edited and labels it as the own-design manufacturer with an empty type
        /// designation.
        /// </summary>
        private void editManualCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!editManualCheckBox.Checked)
            {
                return;
            }
            motorProperties.Manufacturer = ResourceFiles.MotorDataForm.MotorDataFormTexts.Manufacturer_OwnDesign;
            motorProperties.TypeDesignation = "";
            copiedMotor.IsSelectedManualEdited = true;
            editManualCheckBox.Enabled = false;
            motorDataPropertyGrid.Enabled = true;
            okButton.Enabled = true;
        }

        /// <summary>
        /// Drawing is handed to motorCurve on every repaint, using the curves last set by
        /// UpdateCurve.
        /// </summary>
        private void motorPanel_Paint(object sender, PaintEventArgs e)
        {
            motorCurve.Paint(e.Graphics, true);
        }

        private void ratedPowerTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void ratedCurrentTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void ratedTorqueTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void relativeStartCurrentTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void relativeStartTorqueTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void relativeMaximumTorqueTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void numberOfPolesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void ratedSpeedTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void slipTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void mainVoltageTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void frequencyTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void momentOfInertiaTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        private void motorTorqueCurveTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateInput();
        }

        /// <summary>
        /// Performs no checks of its own; it only recomputes the curve from the current copy.
        /// </summary>
        private void ValidateInput()
        {
            UpdateCurve();
        }

        /// <summary>
        /// The DOL points are computed first because FindTorqueCurvePoints takes them as input for
        /// the wye-delta curve. The DOL minimum and maximum absolute torque are passed to
        /// CalcTorqueCurves with both point sets, and the curve definitions are then set from the
        /// copy.
        /// </summary>
        private void UpdateCurve()
        {
            Points pointsDOL = copiedMotor.FindDOLTorqueCurvePoints();
            Points pointsWyeDelta = copiedMotor.FindTorqueCurvePoints(pointsDOL);

            motorCurve.CalcTorqueCurves(pointsDOL, pointsWyeDelta,
                                        copiedMotor.GetMinTorqueDOLAbsValue(),
                                        copiedMotor.GetMaxTorqueDOLAbsValue());
            motorCurve.DefineTorqueCurveDOL(false);
            motorCurve.DefineTorqueCurveAttributes(copiedMotor);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Replaces the reference held by motors with the edited clone, then closes with OK.
            motors.SelectedMotor = copiedMotor;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Recomputes the curve after the new value is stored, then refreshes the grid so that
        /// values changed as a side effect are shown again.
        /// </summary>
        private void motorDataPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ValidateInput();
            motorDataPropertyGrid.Refresh();
        }
        #endregion
    }
}

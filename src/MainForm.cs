/*
 * Runs a three-step sizing wizard: general, motor and load data on the first tab, starting
 * current, torque and time on the second, and matching softstarters with order code and report on
 * the third. The constructor creates the motor, load and softstarter data objects, InitProject
 * fills in defaults and an optional command-line project is loaded last. Text and selection
 * handlers write parsed values into the static ProjectClass and then call a recalculation method,
 * so ProjectClass together with motors.SelectedMotor and loads.SelectedLoad is the state every
 * method shares. Tab changes are checked in Selecting and prepared in SelectedIndexChanged. An
 * empty manufacturer text means the motor comes from a catalogue lookup by poles and rated power.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.IO;
using BelveVik.Data;
using BelveVik.ResourceFiles.MainForm;
using BelveVik.ResourceFiles.Softstarter;
using BelveVik.ResourceFiles.ChangeLanguageForm;
using BelveVik.Properties;
using BelveVik.Graphics;
using BelveVik.Report;
using BelveVik.Load;

namespace BelveVik
{
	/// <summary>
	/// Many handlers recalculate only while their own text box has focus. A value written from code
	/// is therefore stored in ProjectClass without starting another calculation, so one edit does
	/// not spread through the other boxes.
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Motor catalogue plus the current selection; SelectedMotor is the motor every calculation
		/// uses.
		/// </summary>
		MotorClass motors;
		/// <summary>
		/// Load catalogue plus the selected and the user-edited load; SelectedLoad is null while no
		/// load type matches.
		/// </summary>
		LoadClass loads;

		/// <summary>
		/// Draws the selected motor's torque curve in the input tab's motor panel.
		/// </summary>
		MotorCurveClass motorCurve;
		/// <summary>
		/// Draws the selected load's torque curve in the input tab's load panel.
		/// </summary>
		LoadCurveClass loadCurve;

		/// <summary>
		/// One instance is reused. FillInputProperties refills it before each derate, inverse
		/// derate or search, so it always holds the values read at the last fill.
		/// </summary>
		SoftstarterInputPropertiesType inputProperties = new SoftstarterInputPropertiesType();

		/// <summary>
		/// torqueCurve and torqueLoadCurve share torquePanel; torquePanel_Paint draws the motor
		/// curve first and the load curve over it.
		/// </summary>
		MotorCurveClass torqueCurve;
		LoadCurveClass torqueLoadCurve;
		/// <summary>
		/// Draws the starting current curve in currentPanel on the calculation tab.
		/// </summary>
		CurrentCurveClass currentCurve;

		/// <summary>
		/// Softstarter catalogue; its rated currents are derated on entering the result tab and
		/// restored when the tab changes again.
		/// </summary>
		SoftStarterClass softStartersData;

		/// <summary>
		/// Set once the softstarter currents have been derated, so the next tab change runs the
		/// inverse derating exactly once.
		/// </summary>
		bool resultTabPrepared = false;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Path used by Save; an empty string makes Save ask for a name.
		/// </summary>
		string workingProjectFileName = string.Empty;

		/// <summary>
		/// LoadDataFiles must come before InitProject, which reads motors, loads and
		/// softStartersData. A project file is loaded only when exactly one argument is given. It
		/// is loaded after InitProject, so the file's values replace the defaults.
		/// </summary>
		public MainForm(string[] args)
		{
			this.Icon = BelveVik.Properties.Resources.BelveVikIcon;
			InitializeComponent();

			LoadDataFiles();
			InitProject();

			if (args != null)
				if (args.Length == 1)
					LoadProject(args[0]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the controls, applies their localized texts and sizes from resources and
		/// attaches the handlers. ratedPowerTextBox's Validated event is routed to
		/// ratedPowerTextBox_TextChanged, so rated power is recalculated when focus leaves the box
		/// and not on each keystroke. Code that sets that text has to call both handlers itself.
		/// The Selecting handler can cancel a tab change before SelectedIndexChanged runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainTabControl = new System.Windows.Forms.TabControl();
			this.inputTabPage = new System.Windows.Forms.TabPage();
			this.loadDataGroupBox = new System.Windows.Forms.GroupBox();
			this.momentOfInertiaGroupBox = new System.Windows.Forms.GroupBox();
			this.motorShaftTextBox = new System.Windows.Forms.TextBox();
			this.motorShaftLabel = new System.Windows.Forms.Label();
			this.loadShaftTextBox = new System.Windows.Forms.TextBox();
			this.loadShaftLabel = new System.Windows.Forms.Label();
			this.loadCurvePanel = new System.Windows.Forms.Panel();
			this.loadTorqueAtRatedSpeedTextBox = new System.Windows.Forms.TextBox();
			this.editLoadButton = new System.Windows.Forms.Button();
			this.typeOfLoadComboBox = new System.Windows.Forms.ComboBox();
			this.typeOfLoadLabel = new System.Windows.Forms.Label();
			this.loadTorqueAtRatedSpeedLabel = new System.Windows.Forms.Label();
			this.motorDataGroupBox = new System.Windows.Forms.GroupBox();
			this.typeDesignationTextBox = new System.Windows.Forms.TextBox();
			this.motorCurvePanel = new System.Windows.Forms.Panel();
			this.manufacturerTextBox = new System.Windows.Forms.TextBox();
			this.resetToDefaultButton = new System.Windows.Forms.Button();
			this.ratedPowerTextBox = new System.Windows.Forms.TextBox();
			this.editMotorButton = new System.Windows.Forms.Button();
			this.noOfPolesComboBox = new System.Windows.Forms.ComboBox();
			this.selectMotorButton = new System.Windows.Forms.Button();
			this.ratedPowerLabel = new System.Windows.Forms.Label();
			this.noOfPolesLabel = new System.Windows.Forms.Label();
			this.manufacturerLabel = new System.Windows.Forms.Label();
			this.typeDesignationLabel = new System.Windows.Forms.Label();
			this.generalDataGroupBox = new System.Windows.Forms.GroupBox();
			this.mainVoltageComboBox = new System.Windows.Forms.ComboBox();
			this.frequencyComboBox = new System.Windows.Forms.ComboBox();
			this.maxAltitudeTextBox = new System.Windows.Forms.TextBox();
			this.mainVoltageLabel = new System.Windows.Forms.Label();
			this.frequencyLabel = new System.Windows.Forms.Label();
			this.maxAmbientTemperatureTextBox = new System.Windows.Forms.TextBox();
			this.maxAmbientTemperatureLabel = new System.Windows.Forms.Label();
			this.maxAltitudeLabel = new System.Windows.Forms.Label();
			this.calcTabPage = new System.Windows.Forms.TabPage();
			this.motorWillNotStartLabel = new System.Windows.Forms.Label();
			this.absoluteTorqueTextBox = new System.Windows.Forms.TextBox();
			this.absoluteTorqueLabel = new System.Windows.Forms.Label();
			this.currentLabel = new System.Windows.Forms.Label();
			this.torqueCurveGroupBox = new System.Windows.Forms.GroupBox();
			this.torquePanel = new System.Windows.Forms.Panel();
			this.absoluteCurrentTextBox = new System.Windows.Forms.TextBox();
			this.absoluteCurrentLabel = new System.Windows.Forms.Label();
			this.relativeCurrentTextBox = new System.Windows.Forms.TextBox();
			this.relativeCurrentLabel = new System.Windows.Forms.Label();
			this.relativeTorqueTextBox = new System.Windows.Forms.TextBox();
			this.relativeTorqueLabel = new System.Windows.Forms.Label();
			this.minimumStartingTimeLabel = new System.Windows.Forms.Label();
			this.startingTimeLabel = new System.Windows.Forms.Label();
			this.startingTimeTextBox = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.currentPanel = new System.Windows.Forms.Panel();
			this.resultTabPage = new System.Windows.Forms.TabPage();
			this.reportGroupBox = new System.Windows.Forms.GroupBox();
			this.createReportButton = new System.Windows.Forms.Button();
			this.languageComboBox = new System.Windows.Forms.ComboBox();
			this.suitableSoftstartersgroupBox = new System.Windows.Forms.GroupBox();
			this.softStartersListView = new System.Windows.Forms.ListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.typeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.iRtdColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.maxVoltColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.startsPerHourColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.olClassColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.resultInputGroupBox = new System.Windows.Forms.GroupBox();
			this.onTextBox = new System.Windows.Forms.TextBox();
			this.intermittencecFactorCheckBox = new System.Windows.Forms.CheckBox();
			this.offLabel = new System.Windows.Forms.Label();
			this.optimizedSoftStarterCheckBox = new System.Windows.Forms.CheckBox();
			this.offTextBox = new System.Windows.Forms.TextBox();
			this.applyButton = new System.Windows.Forms.Button();
			this.onLabel = new System.Windows.Forms.Label();
			this.byPassContactorCheckBox = new System.Windows.Forms.CheckBox();
			this.startsPerHourCheckBox = new System.Windows.Forms.CheckBox();
			this.startsPerHourTextBox = new System.Windows.Forms.TextBox();
			this.selectedSoftstarterGroupBox = new System.Windows.Forms.GroupBox();
			this.softStarterOrderCodeTextBox = new System.Windows.Forms.TextBox();
			this.softStarterTypeDesignationTextBox = new System.Windows.Forms.TextBox();
			this.softStarterTypeDesignationLabel = new System.Windows.Forms.Label();
			this.softStarterOrderCodeLabel = new System.Windows.Forms.Label();
			this.selectAttributesGroupBox = new System.Windows.Forms.GroupBox();
			this.supplyVoltageComboBox = new System.Windows.Forms.ComboBox();
			this.supplyVoltageLabel = new System.Windows.Forms.Label();
			this.faultContactComboBox = new System.Windows.Forms.ComboBox();
			this.faultContactLabel = new System.Windows.Forms.Label();
			this.helpButton = new System.Windows.Forms.Button();
			this.previousButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.changeLanguageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutBelveVikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.konverteraMotordataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.altitudeToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.HelpProvider = new System.Windows.Forms.HelpProvider();
			this.mainTabControl.SuspendLayout();
			this.inputTabPage.SuspendLayout();
			this.loadDataGroupBox.SuspendLayout();
			this.momentOfInertiaGroupBox.SuspendLayout();
			this.motorDataGroupBox.SuspendLayout();
			this.generalDataGroupBox.SuspendLayout();
			this.calcTabPage.SuspendLayout();
			this.torqueCurveGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.resultTabPage.SuspendLayout();
			this.reportGroupBox.SuspendLayout();
			this.suitableSoftstartersgroupBox.SuspendLayout();
			this.resultInputGroupBox.SuspendLayout();
			this.selectedSoftstarterGroupBox.SuspendLayout();
			this.selectAttributesGroupBox.SuspendLayout();
			this.mainMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainTabControl
			// 
			this.mainTabControl.Controls.Add(this.inputTabPage);
			this.mainTabControl.Controls.Add(this.calcTabPage);
			this.mainTabControl.Controls.Add(this.resultTabPage);
			resources.ApplyResources(this.mainTabControl, "mainTabControl");
			this.mainTabControl.Multiline = true;
			this.mainTabControl.Name = "mainTabControl";
			this.mainTabControl.SelectedIndex = 0;
			this.HelpProvider.SetShowHelp(this.mainTabControl, ((bool)(resources.GetObject("mainTabControl.ShowHelp"))));
			this.mainTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.mainTabControl_Selecting);
			this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.mainTabControl_SelectedIndexChanged);
			// 
			// inputTabPage
			// 
			this.inputTabPage.Controls.Add(this.loadDataGroupBox);
			this.inputTabPage.Controls.Add(this.motorDataGroupBox);
			this.inputTabPage.Controls.Add(this.generalDataGroupBox);
			resources.ApplyResources(this.inputTabPage, "inputTabPage");
			this.inputTabPage.Name = "inputTabPage";
			this.HelpProvider.SetShowHelp(this.inputTabPage, ((bool)(resources.GetObject("inputTabPage.ShowHelp"))));
			this.inputTabPage.UseVisualStyleBackColor = true;
			// 
			// loadDataGroupBox
			// 
			this.loadDataGroupBox.Controls.Add(this.momentOfInertiaGroupBox);
			this.loadDataGroupBox.Controls.Add(this.loadCurvePanel);
			this.loadDataGroupBox.Controls.Add(this.loadTorqueAtRatedSpeedTextBox);
			this.loadDataGroupBox.Controls.Add(this.editLoadButton);
			this.loadDataGroupBox.Controls.Add(this.typeOfLoadComboBox);
			this.loadDataGroupBox.Controls.Add(this.typeOfLoadLabel);
			this.loadDataGroupBox.Controls.Add(this.loadTorqueAtRatedSpeedLabel);
			resources.ApplyResources(this.loadDataGroupBox, "loadDataGroupBox");
			this.loadDataGroupBox.Name = "loadDataGroupBox";
			this.HelpProvider.SetShowHelp(this.loadDataGroupBox, ((bool)(resources.GetObject("loadDataGroupBox.ShowHelp"))));
			this.loadDataGroupBox.TabStop = false;
			// 
			// momentOfInertiaGroupBox
			// 
			this.momentOfInertiaGroupBox.Controls.Add(this.motorShaftTextBox);
			this.momentOfInertiaGroupBox.Controls.Add(this.motorShaftLabel);
			this.momentOfInertiaGroupBox.Controls.Add(this.loadShaftTextBox);
			this.momentOfInertiaGroupBox.Controls.Add(this.loadShaftLabel);
			resources.ApplyResources(this.momentOfInertiaGroupBox, "momentOfInertiaGroupBox");
			this.momentOfInertiaGroupBox.Name = "momentOfInertiaGroupBox";
			this.HelpProvider.SetShowHelp(this.momentOfInertiaGroupBox, ((bool)(resources.GetObject("momentOfInertiaGroupBox.ShowHelp"))));
			this.momentOfInertiaGroupBox.TabStop = false;
			// 
			// motorShaftTextBox
			// 
			resources.ApplyResources(this.motorShaftTextBox, "motorShaftTextBox");
			this.motorShaftTextBox.Name = "motorShaftTextBox";
			this.motorShaftTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.motorShaftTextBox, ((bool)(resources.GetObject("motorShaftTextBox.ShowHelp"))));
			this.motorShaftTextBox.TabStop = false;
			this.motorShaftTextBox.TextChanged += new System.EventHandler(this.motorShaftTextBox_TextChanged);
			// 
			// motorShaftLabel
			// 
			resources.ApplyResources(this.motorShaftLabel, "motorShaftLabel");
			this.motorShaftLabel.Name = "motorShaftLabel";
			this.HelpProvider.SetShowHelp(this.motorShaftLabel, ((bool)(resources.GetObject("motorShaftLabel.ShowHelp"))));
			// 
			// loadShaftTextBox
			// 
			resources.ApplyResources(this.loadShaftTextBox, "loadShaftTextBox");
			this.loadShaftTextBox.Name = "loadShaftTextBox";
			this.HelpProvider.SetShowHelp(this.loadShaftTextBox, ((bool)(resources.GetObject("loadShaftTextBox.ShowHelp"))));
			this.loadShaftTextBox.TextChanged += new System.EventHandler(this.loadShaftTextBox_TextChanged);
			// 
			// loadShaftLabel
			// 
			resources.ApplyResources(this.loadShaftLabel, "loadShaftLabel");
			this.loadShaftLabel.Name = "loadShaftLabel";
			this.HelpProvider.SetShowHelp(this.loadShaftLabel, ((bool)(resources.GetObject("loadShaftLabel.ShowHelp"))));
			// 
			// loadCurvePanel
			// 
			resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
			this.loadCurvePanel.Name = "loadCurvePanel";
			this.HelpProvider.SetShowHelp(this.loadCurvePanel, ((bool)(resources.GetObject("loadCurvePanel.ShowHelp"))));
			this.loadCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.loadCurvePanel_Paint);
			// 
			// loadTorqueAtRatedSpeedTextBox
			// 
			resources.ApplyResources(this.loadTorqueAtRatedSpeedTextBox, "loadTorqueAtRatedSpeedTextBox");
			this.loadTorqueAtRatedSpeedTextBox.Name = "loadTorqueAtRatedSpeedTextBox";
			this.HelpProvider.SetShowHelp(this.loadTorqueAtRatedSpeedTextBox, ((bool)(resources.GetObject("loadTorqueAtRatedSpeedTextBox.ShowHelp"))));
			this.loadTorqueAtRatedSpeedTextBox.TextChanged += new System.EventHandler(this.loadTorqueAtRatedSpeedTextBox_TextChanged);
			// 
			// editLoadButton
			// 
			resources.ApplyResources(this.editLoadButton, "editLoadButton");
			this.editLoadButton.Name = "editLoadButton";
			this.HelpProvider.SetShowHelp(this.editLoadButton, ((bool)(resources.GetObject("editLoadButton.ShowHelp"))));
			this.editLoadButton.UseVisualStyleBackColor = true;
			this.editLoadButton.Click += new System.EventHandler(this.editLoadButton_Click);
			// 
			// typeOfLoadComboBox
			// 
			this.typeOfLoadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeOfLoadComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.typeOfLoadComboBox, "typeOfLoadComboBox");
			this.typeOfLoadComboBox.Name = "typeOfLoadComboBox";
			this.HelpProvider.SetShowHelp(this.typeOfLoadComboBox, ((bool)(resources.GetObject("typeOfLoadComboBox.ShowHelp"))));
			this.typeOfLoadComboBox.SelectedIndexChanged += new System.EventHandler(this.typeOfLoadComboBox_SelectedIndexChanged);
			// 
			// typeOfLoadLabel
			// 
			resources.ApplyResources(this.typeOfLoadLabel, "typeOfLoadLabel");
			this.typeOfLoadLabel.Name = "typeOfLoadLabel";
			this.HelpProvider.SetShowHelp(this.typeOfLoadLabel, ((bool)(resources.GetObject("typeOfLoadLabel.ShowHelp"))));
			// 
			// loadTorqueAtRatedSpeedLabel
			// 
			resources.ApplyResources(this.loadTorqueAtRatedSpeedLabel, "loadTorqueAtRatedSpeedLabel");
			this.loadTorqueAtRatedSpeedLabel.Name = "loadTorqueAtRatedSpeedLabel";
			this.HelpProvider.SetShowHelp(this.loadTorqueAtRatedSpeedLabel, ((bool)(resources.GetObject("loadTorqueAtRatedSpeedLabel.ShowHelp"))));
			// 
			// motorDataGroupBox
			// 
			this.motorDataGroupBox.Controls.Add(this.typeDesignationTextBox);
			this.motorDataGroupBox.Controls.Add(this.motorCurvePanel);
			this.motorDataGroupBox.Controls.Add(this.manufacturerTextBox);
			this.motorDataGroupBox.Controls.Add(this.resetToDefaultButton);
			this.motorDataGroupBox.Controls.Add(this.ratedPowerTextBox);
			this.motorDataGroupBox.Controls.Add(this.editMotorButton);
			this.motorDataGroupBox.Controls.Add(this.noOfPolesComboBox);
			this.motorDataGroupBox.Controls.Add(this.selectMotorButton);
			this.motorDataGroupBox.Controls.Add(this.ratedPowerLabel);
			this.motorDataGroupBox.Controls.Add(this.noOfPolesLabel);
			this.motorDataGroupBox.Controls.Add(this.manufacturerLabel);
			this.motorDataGroupBox.Controls.Add(this.typeDesignationLabel);
			resources.ApplyResources(this.motorDataGroupBox, "motorDataGroupBox");
			this.motorDataGroupBox.Name = "motorDataGroupBox";
			this.HelpProvider.SetShowHelp(this.motorDataGroupBox, ((bool)(resources.GetObject("motorDataGroupBox.ShowHelp"))));
			this.motorDataGroupBox.TabStop = false;
			// 
			// typeDesignationTextBox
			// 
			resources.ApplyResources(this.typeDesignationTextBox, "typeDesignationTextBox");
			this.typeDesignationTextBox.Name = "typeDesignationTextBox";
			this.typeDesignationTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.typeDesignationTextBox, ((bool)(resources.GetObject("typeDesignationTextBox.ShowHelp"))));
			// 
			// motorCurvePanel
			// 
			resources.ApplyResources(this.motorCurvePanel, "motorCurvePanel");
			this.motorCurvePanel.Name = "motorCurvePanel";
			this.HelpProvider.SetShowHelp(this.motorCurvePanel, ((bool)(resources.GetObject("motorCurvePanel.ShowHelp"))));
			this.motorCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.motorCurvePanel_Paint);
			// 
			// manufacturerTextBox
			// 
			resources.ApplyResources(this.manufacturerTextBox, "manufacturerTextBox");
			this.manufacturerTextBox.Name = "manufacturerTextBox";
			this.manufacturerTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.manufacturerTextBox, ((bool)(resources.GetObject("manufacturerTextBox.ShowHelp"))));
			// 
			// resetToDefaultButton
			// 
			resources.ApplyResources(this.resetToDefaultButton, "resetToDefaultButton");
			this.resetToDefaultButton.Name = "resetToDefaultButton";
			this.HelpProvider.SetShowHelp(this.resetToDefaultButton, ((bool)(resources.GetObject("resetToDefaultButton.ShowHelp"))));
			this.resetToDefaultButton.UseVisualStyleBackColor = true;
			this.resetToDefaultButton.Click += new System.EventHandler(this.resetToDefaultButton_Click);
			// 
			// ratedPowerTextBox
			// 
			resources.ApplyResources(this.ratedPowerTextBox, "ratedPowerTextBox");
			this.ratedPowerTextBox.Name = "ratedPowerTextBox";
			this.HelpProvider.SetShowHelp(this.ratedPowerTextBox, ((bool)(resources.GetObject("ratedPowerTextBox.ShowHelp"))));
			this.ratedPowerTextBox.Validated += new System.EventHandler(this.ratedPowerTextBox_TextChanged);
			this.ratedPowerTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ratedPowerTextBox_Validating);
			// 
			// editMotorButton
			// 
			resources.ApplyResources(this.editMotorButton, "editMotorButton");
			this.editMotorButton.Name = "editMotorButton";
			this.HelpProvider.SetShowHelp(this.editMotorButton, ((bool)(resources.GetObject("editMotorButton.ShowHelp"))));
			this.editMotorButton.UseVisualStyleBackColor = true;
			this.editMotorButton.Click += new System.EventHandler(this.editMotorButton_Click);
			// 
			// noOfPolesComboBox
			// 
			this.noOfPolesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.noOfPolesComboBox.FormattingEnabled = true;
			this.noOfPolesComboBox.Items.AddRange(new object[] {
				resources.GetString("noOfPolesComboBox.Items"),
				resources.GetString("noOfPolesComboBox.Items1"),
				resources.GetString("noOfPolesComboBox.Items2"),
				resources.GetString("noOfPolesComboBox.Items3"),
				resources.GetString("noOfPolesComboBox.Items4"),
				resources.GetString("noOfPolesComboBox.Items5"),
				resources.GetString("noOfPolesComboBox.Items6"),
				resources.GetString("noOfPolesComboBox.Items7")});
			resources.ApplyResources(this.noOfPolesComboBox, "noOfPolesComboBox");
			this.noOfPolesComboBox.Name = "noOfPolesComboBox";
			this.HelpProvider.SetShowHelp(this.noOfPolesComboBox, ((bool)(resources.GetObject("noOfPolesComboBox.ShowHelp"))));
			this.noOfPolesComboBox.SelectedIndexChanged += new System.EventHandler(this.noOfPolesComboBox_SelectedIndexChanged);
			// 
			// selectMotorButton
			// 
			resources.ApplyResources(this.selectMotorButton, "selectMotorButton");
			this.selectMotorButton.Name = "selectMotorButton";
			this.HelpProvider.SetShowHelp(this.selectMotorButton, ((bool)(resources.GetObject("selectMotorButton.ShowHelp"))));
			this.selectMotorButton.UseVisualStyleBackColor = true;
			this.selectMotorButton.Click += new System.EventHandler(this.selectMotorButton_Click);
			// 
			// ratedPowerLabel
			// 
			resources.ApplyResources(this.ratedPowerLabel, "ratedPowerLabel");
			this.ratedPowerLabel.Name = "ratedPowerLabel";
			this.HelpProvider.SetShowHelp(this.ratedPowerLabel, ((bool)(resources.GetObject("ratedPowerLabel.ShowHelp"))));
			// 
			// noOfPolesLabel
			// 
			resources.ApplyResources(this.noOfPolesLabel, "noOfPolesLabel");
			this.noOfPolesLabel.Name = "noOfPolesLabel";
			this.HelpProvider.SetShowHelp(this.noOfPolesLabel, ((bool)(resources.GetObject("noOfPolesLabel.ShowHelp"))));
			// 
			// manufacturerLabel
			// 
			resources.ApplyResources(this.manufacturerLabel, "manufacturerLabel");
			this.manufacturerLabel.Name = "manufacturerLabel";
			this.HelpProvider.SetShowHelp(this.manufacturerLabel, ((bool)(resources.GetObject("manufacturerLabel.ShowHelp"))));
			// 
			// typeDesignationLabel
			// 
			resources.ApplyResources(this.typeDesignationLabel, "typeDesignationLabel");
			this.typeDesignationLabel.Name = "typeDesignationLabel";
			this.HelpProvider.SetShowHelp(this.typeDesignationLabel, ((bool)(resources.GetObject("typeDesignationLabel.ShowHelp"))));
			// 
			// generalDataGroupBox
			// 
			this.generalDataGroupBox.Controls.Add(this.mainVoltageComboBox);
			this.generalDataGroupBox.Controls.Add(this.frequencyComboBox);
			this.generalDataGroupBox.Controls.Add(this.maxAltitudeTextBox);
			this.generalDataGroupBox.Controls.Add(this.mainVoltageLabel);
			this.generalDataGroupBox.Controls.Add(this.frequencyLabel);
			this.generalDataGroupBox.Controls.Add(this.maxAmbientTemperatureTextBox);
			this.generalDataGroupBox.Controls.Add(this.maxAmbientTemperatureLabel);
			this.generalDataGroupBox.Controls.Add(this.maxAltitudeLabel);
			resources.ApplyResources(this.generalDataGroupBox, "generalDataGroupBox");
			this.generalDataGroupBox.Name = "generalDataGroupBox";
			this.HelpProvider.SetShowHelp(this.generalDataGroupBox, ((bool)(resources.GetObject("generalDataGroupBox.ShowHelp"))));
			this.generalDataGroupBox.TabStop = false;
			// 
			// mainVoltageComboBox
			// 
			this.mainVoltageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mainVoltageComboBox.FormattingEnabled = true;
			this.mainVoltageComboBox.Items.AddRange(new object[] {
				resources.GetString("mainVoltageComboBox.Items"),
				resources.GetString("mainVoltageComboBox.Items1"),
				resources.GetString("mainVoltageComboBox.Items2"),
				resources.GetString("mainVoltageComboBox.Items3"),
				resources.GetString("mainVoltageComboBox.Items4"),
				resources.GetString("mainVoltageComboBox.Items5"),
				resources.GetString("mainVoltageComboBox.Items6"),
				resources.GetString("mainVoltageComboBox.Items7"),
				resources.GetString("mainVoltageComboBox.Items8"),
				resources.GetString("mainVoltageComboBox.Items9"),
				resources.GetString("mainVoltageComboBox.Items10"),
				resources.GetString("mainVoltageComboBox.Items11"),
				resources.GetString("mainVoltageComboBox.Items12"),
				resources.GetString("mainVoltageComboBox.Items13")});
			resources.ApplyResources(this.mainVoltageComboBox, "mainVoltageComboBox");
			this.mainVoltageComboBox.Name = "mainVoltageComboBox";
			this.HelpProvider.SetShowHelp(this.mainVoltageComboBox, ((bool)(resources.GetObject("mainVoltageComboBox.ShowHelp"))));
			this.mainVoltageComboBox.SelectedIndexChanged += new System.EventHandler(this.mainVoltageComboBox_SelectedIndexChanged);
			// 
			// frequencyComboBox
			// 
			this.frequencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.frequencyComboBox.FormattingEnabled = true;
			this.frequencyComboBox.Items.AddRange(new object[] {
				resources.GetString("frequencyComboBox.Items"),
				resources.GetString("frequencyComboBox.Items1")});
			resources.ApplyResources(this.frequencyComboBox, "frequencyComboBox");
			this.frequencyComboBox.Name = "frequencyComboBox";
			this.HelpProvider.SetShowHelp(this.frequencyComboBox, ((bool)(resources.GetObject("frequencyComboBox.ShowHelp"))));
			this.frequencyComboBox.SelectedIndexChanged += new System.EventHandler(this.frequencyComboBox_SelectedIndexChanged);
			// 
			// maxAltitudeTextBox
			// 
			resources.ApplyResources(this.maxAltitudeTextBox, "maxAltitudeTextBox");
			this.maxAltitudeTextBox.Name = "maxAltitudeTextBox";
			this.HelpProvider.SetShowHelp(this.maxAltitudeTextBox, ((bool)(resources.GetObject("maxAltitudeTextBox.ShowHelp"))));
			this.altitudeToolTip.SetToolTip(this.maxAltitudeTextBox, resources.GetString("maxAltitudeTextBox.ToolTip"));
			this.maxAltitudeTextBox.TextChanged += new System.EventHandler(this.maxAltitudeTextBox_TextChanged);
			this.maxAltitudeTextBox.Leave += new System.EventHandler(this.maxAltitudeTextBox_Leave);
			// 
			// mainVoltageLabel
			// 
			resources.ApplyResources(this.mainVoltageLabel, "mainVoltageLabel");
			this.mainVoltageLabel.Name = "mainVoltageLabel";
			this.HelpProvider.SetShowHelp(this.mainVoltageLabel, ((bool)(resources.GetObject("mainVoltageLabel.ShowHelp"))));
			// 
			// frequencyLabel
			// 
			resources.ApplyResources(this.frequencyLabel, "frequencyLabel");
			this.frequencyLabel.Name = "frequencyLabel";
			this.HelpProvider.SetShowHelp(this.frequencyLabel, ((bool)(resources.GetObject("frequencyLabel.ShowHelp"))));
			// 
			// maxAmbientTemperatureTextBox
			// 
			resources.ApplyResources(this.maxAmbientTemperatureTextBox, "maxAmbientTemperatureTextBox");
			this.maxAmbientTemperatureTextBox.Name = "maxAmbientTemperatureTextBox";
			this.HelpProvider.SetShowHelp(this.maxAmbientTemperatureTextBox, ((bool)(resources.GetObject("maxAmbientTemperatureTextBox.ShowHelp"))));
			this.altitudeToolTip.SetToolTip(this.maxAmbientTemperatureTextBox, resources.GetString("maxAmbientTemperatureTextBox.ToolTip"));
			this.maxAmbientTemperatureTextBox.TextChanged += new System.EventHandler(this.maxAmbientTemperatureTextBox_TextChanged);
			this.maxAmbientTemperatureTextBox.Leave += new System.EventHandler(this.maxAmbientTemperatureTextBox_Leave);
			// 
			// maxAmbientTemperatureLabel
			// 
			resources.ApplyResources(this.maxAmbientTemperatureLabel, "maxAmbientTemperatureLabel");
			this.maxAmbientTemperatureLabel.Name = "maxAmbientTemperatureLabel";
			this.HelpProvider.SetShowHelp(this.maxAmbientTemperatureLabel, ((bool)(resources.GetObject("maxAmbientTemperatureLabel.ShowHelp"))));
			// 
			// maxAltitudeLabel
			// 
			resources.ApplyResources(this.maxAltitudeLabel, "maxAltitudeLabel");
			this.maxAltitudeLabel.Name = "maxAltitudeLabel";
			this.HelpProvider.SetShowHelp(this.maxAltitudeLabel, ((bool)(resources.GetObject("maxAltitudeLabel.ShowHelp"))));
			// 
			// calcTabPage
			// 
			this.calcTabPage.Controls.Add(this.motorWillNotStartLabel);
			this.calcTabPage.Controls.Add(this.absoluteTorqueTextBox);
			this.calcTabPage.Controls.Add(this.absoluteTorqueLabel);
			this.calcTabPage.Controls.Add(this.currentLabel);
			this.calcTabPage.Controls.Add(this.torqueCurveGroupBox);
			this.calcTabPage.Controls.Add(this.absoluteCurrentTextBox);
			this.calcTabPage.Controls.Add(this.absoluteCurrentLabel);
			this.calcTabPage.Controls.Add(this.relativeCurrentTextBox);
			this.calcTabPage.Controls.Add(this.relativeCurrentLabel);
			this.calcTabPage.Controls.Add(this.relativeTorqueTextBox);
			this.calcTabPage.Controls.Add(this.relativeTorqueLabel);
			this.calcTabPage.Controls.Add(this.minimumStartingTimeLabel);
			this.calcTabPage.Controls.Add(this.startingTimeLabel);
			this.calcTabPage.Controls.Add(this.startingTimeTextBox);
			this.calcTabPage.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.calcTabPage, "calcTabPage");
			this.calcTabPage.Name = "calcTabPage";
			this.HelpProvider.SetShowHelp(this.calcTabPage, ((bool)(resources.GetObject("calcTabPage.ShowHelp"))));
			this.calcTabPage.UseVisualStyleBackColor = true;
			// 
			// motorWillNotStartLabel
			// 
			this.motorWillNotStartLabel.BackColor = System.Drawing.Color.White;
			this.motorWillNotStartLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.motorWillNotStartLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			resources.ApplyResources(this.motorWillNotStartLabel, "motorWillNotStartLabel");
			this.motorWillNotStartLabel.ForeColor = System.Drawing.Color.Red;
			this.motorWillNotStartLabel.Name = "motorWillNotStartLabel";
			this.HelpProvider.SetShowHelp(this.motorWillNotStartLabel, ((bool)(resources.GetObject("motorWillNotStartLabel.ShowHelp"))));
			// 
			// absoluteTorqueTextBox
			// 
			resources.ApplyResources(this.absoluteTorqueTextBox, "absoluteTorqueTextBox");
			this.absoluteTorqueTextBox.Name = "absoluteTorqueTextBox";
			this.HelpProvider.SetShowHelp(this.absoluteTorqueTextBox, ((bool)(resources.GetObject("absoluteTorqueTextBox.ShowHelp"))));
			this.absoluteTorqueTextBox.TextChanged += new System.EventHandler(this.absoluteTorqueTextBox_TextChanged);
			// 
			// absoluteTorqueLabel
			// 
			resources.ApplyResources(this.absoluteTorqueLabel, "absoluteTorqueLabel");
			this.absoluteTorqueLabel.Name = "absoluteTorqueLabel";
			this.HelpProvider.SetShowHelp(this.absoluteTorqueLabel, ((bool)(resources.GetObject("absoluteTorqueLabel.ShowHelp"))));
			// 
			// currentLabel
			// 
			resources.ApplyResources(this.currentLabel, "currentLabel");
			this.currentLabel.Name = "currentLabel";
			this.HelpProvider.SetShowHelp(this.currentLabel, ((bool)(resources.GetObject("currentLabel.ShowHelp"))));
			// 
			// torqueCurveGroupBox
			// 
			this.torqueCurveGroupBox.Controls.Add(this.torquePanel);
			resources.ApplyResources(this.torqueCurveGroupBox, "torqueCurveGroupBox");
			this.torqueCurveGroupBox.Name = "torqueCurveGroupBox";
			this.HelpProvider.SetShowHelp(this.torqueCurveGroupBox, ((bool)(resources.GetObject("torqueCurveGroupBox.ShowHelp"))));
			this.torqueCurveGroupBox.TabStop = false;
			// 
			// torquePanel
			// 
			resources.ApplyResources(this.torquePanel, "torquePanel");
			this.torquePanel.Name = "torquePanel";
			this.HelpProvider.SetShowHelp(this.torquePanel, ((bool)(resources.GetObject("torquePanel.ShowHelp"))));
			this.torquePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.torquePanel_Paint);
			// 
			// absoluteCurrentTextBox
			// 
			resources.ApplyResources(this.absoluteCurrentTextBox, "absoluteCurrentTextBox");
			this.absoluteCurrentTextBox.Name = "absoluteCurrentTextBox";
			this.HelpProvider.SetShowHelp(this.absoluteCurrentTextBox, ((bool)(resources.GetObject("absoluteCurrentTextBox.ShowHelp"))));
			this.absoluteCurrentTextBox.TextChanged += new System.EventHandler(this.absoluteCurrentTextBox_TextChanged);
			// 
			// absoluteCurrentLabel
			// 
			resources.ApplyResources(this.absoluteCurrentLabel, "absoluteCurrentLabel");
			this.absoluteCurrentLabel.Name = "absoluteCurrentLabel";
			this.HelpProvider.SetShowHelp(this.absoluteCurrentLabel, ((bool)(resources.GetObject("absoluteCurrentLabel.ShowHelp"))));
			// 
			// relativeCurrentTextBox
			// 
			resources.ApplyResources(this.relativeCurrentTextBox, "relativeCurrentTextBox");
			this.relativeCurrentTextBox.Name = "relativeCurrentTextBox";
			this.HelpProvider.SetShowHelp(this.relativeCurrentTextBox, ((bool)(resources.GetObject("relativeCurrentTextBox.ShowHelp"))));
			this.relativeCurrentTextBox.TextChanged += new System.EventHandler(this.relativeCurrentTextBox_TextChanged);
			this.relativeCurrentTextBox.Leave += new System.EventHandler(this.relativeCurrentTextBox_Leave);
			// 
			// relativeCurrentLabel
			// 
			resources.ApplyResources(this.relativeCurrentLabel, "relativeCurrentLabel");
			this.relativeCurrentLabel.Name = "relativeCurrentLabel";
			this.HelpProvider.SetShowHelp(this.relativeCurrentLabel, ((bool)(resources.GetObject("relativeCurrentLabel.ShowHelp"))));
			// 
			// relativeTorqueTextBox
			// 
			resources.ApplyResources(this.relativeTorqueTextBox, "relativeTorqueTextBox");
			this.relativeTorqueTextBox.Name = "relativeTorqueTextBox";
			this.HelpProvider.SetShowHelp(this.relativeTorqueTextBox, ((bool)(resources.GetObject("relativeTorqueTextBox.ShowHelp"))));
			this.relativeTorqueTextBox.TextChanged += new System.EventHandler(this.relativeTorqueTextBox_TextChanged);
			// 
			// relativeTorqueLabel
			// 
			resources.ApplyResources(this.relativeTorqueLabel, "relativeTorqueLabel");
			this.relativeTorqueLabel.Name = "relativeTorqueLabel";
			this.HelpProvider.SetShowHelp(this.relativeTorqueLabel, ((bool)(resources.GetObject("relativeTorqueLabel.ShowHelp"))));
			// 
			// minimumStartingTimeLabel
			// 
			resources.ApplyResources(this.minimumStartingTimeLabel, "minimumStartingTimeLabel");
			this.minimumStartingTimeLabel.Name = "minimumStartingTimeLabel";
			this.HelpProvider.SetShowHelp(this.minimumStartingTimeLabel, ((bool)(resources.GetObject("minimumStartingTimeLabel.ShowHelp"))));
			// 
			// startingTimeLabel
			// 
			resources.ApplyResources(this.startingTimeLabel, "startingTimeLabel");
			this.startingTimeLabel.Name = "startingTimeLabel";
			this.HelpProvider.SetShowHelp(this.startingTimeLabel, ((bool)(resources.GetObject("startingTimeLabel.ShowHelp"))));
			// 
			// startingTimeTextBox
			// 
			resources.ApplyResources(this.startingTimeTextBox, "startingTimeTextBox");
			this.startingTimeTextBox.Name = "startingTimeTextBox";
			this.HelpProvider.SetShowHelp(this.startingTimeTextBox, ((bool)(resources.GetObject("startingTimeTextBox.ShowHelp"))));
			this.startingTimeTextBox.TextChanged += new System.EventHandler(this.startingTimeTextBox_TextChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.currentPanel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.HelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
			this.groupBox1.TabStop = false;
			// 
			// currentPanel
			// 
			resources.ApplyResources(this.currentPanel, "currentPanel");
			this.currentPanel.Name = "currentPanel";
			this.HelpProvider.SetShowHelp(this.currentPanel, ((bool)(resources.GetObject("currentPanel.ShowHelp"))));
			this.currentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.currentPanel_Paint);
			// 
			// resultTabPage
			// 
			this.resultTabPage.Controls.Add(this.reportGroupBox);
			this.resultTabPage.Controls.Add(this.suitableSoftstartersgroupBox);
			this.resultTabPage.Controls.Add(this.resultInputGroupBox);
			this.resultTabPage.Controls.Add(this.selectedSoftstarterGroupBox);
			this.resultTabPage.Controls.Add(this.selectAttributesGroupBox);
			resources.ApplyResources(this.resultTabPage, "resultTabPage");
			this.resultTabPage.Name = "resultTabPage";
			this.HelpProvider.SetShowHelp(this.resultTabPage, ((bool)(resources.GetObject("resultTabPage.ShowHelp"))));
			this.resultTabPage.UseVisualStyleBackColor = true;
			// 
			// reportGroupBox
			// 
			this.reportGroupBox.Controls.Add(this.createReportButton);
			this.reportGroupBox.Controls.Add(this.languageComboBox);
			resources.ApplyResources(this.reportGroupBox, "reportGroupBox");
			this.reportGroupBox.Name = "reportGroupBox";
			this.HelpProvider.SetShowHelp(this.reportGroupBox, ((bool)(resources.GetObject("reportGroupBox.ShowHelp"))));
			this.reportGroupBox.TabStop = false;
			// 
			// createReportButton
			// 
			resources.ApplyResources(this.createReportButton, "createReportButton");
			this.createReportButton.Name = "createReportButton";
			this.HelpProvider.SetShowHelp(this.createReportButton, ((bool)(resources.GetObject("createReportButton.ShowHelp"))));
			this.createReportButton.UseVisualStyleBackColor = true;
			this.createReportButton.Click += new System.EventHandler(this.createReportButton_Click);
			// 
			// languageComboBox
			// 
			this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.languageComboBox.DropDownWidth = 160;
			this.languageComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.languageComboBox, "languageComboBox");
			this.languageComboBox.Name = "languageComboBox";
			this.HelpProvider.SetShowHelp(this.languageComboBox, ((bool)(resources.GetObject("languageComboBox.ShowHelp"))));
			this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
			// 
			// suitableSoftstartersgroupBox
			// 
			this.suitableSoftstartersgroupBox.Controls.Add(this.softStartersListView);
			resources.ApplyResources(this.suitableSoftstartersgroupBox, "suitableSoftstartersgroupBox");
			this.suitableSoftstartersgroupBox.Name = "suitableSoftstartersgroupBox";
			this.HelpProvider.SetShowHelp(this.suitableSoftstartersgroupBox, ((bool)(resources.GetObject("suitableSoftstartersgroupBox.ShowHelp"))));
			this.suitableSoftstartersgroupBox.TabStop = false;
			// 
			// softStartersListView
			// 
			this.softStartersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.nameColumnHeader,
				this.typeColumnHeader,
				this.iRtdColumnHeader,
				this.maxVoltColumnHeader,
				this.startsPerHourColumnHeader,
				this.olClassColumnHeader});
			this.softStartersListView.FullRowSelect = true;
			this.softStartersListView.HideSelection = false;
			resources.ApplyResources(this.softStartersListView, "softStartersListView");
			this.softStartersListView.MultiSelect = false;
			this.softStartersListView.Name = "softStartersListView";
			this.HelpProvider.SetShowHelp(this.softStartersListView, ((bool)(resources.GetObject("softStartersListView.ShowHelp"))));
			this.softStartersListView.UseCompatibleStateImageBehavior = false;
			this.softStartersListView.View = System.Windows.Forms.View.Details;
			this.softStartersListView.SelectedIndexChanged += new System.EventHandler(this.softStartersListView_SelectedIndexChanged);
			this.softStartersListView.DoubleClick += new System.EventHandler(this.softStartersListView_DoubleClick);
			// 
			// nameColumnHeader
			// 
			resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
			// 
			// typeColumnHeader
			// 
			resources.ApplyResources(this.typeColumnHeader, "typeColumnHeader");
			// 
			// iRtdColumnHeader
			// 
			resources.ApplyResources(this.iRtdColumnHeader, "iRtdColumnHeader");
			// 
			// maxVoltColumnHeader
			// 
			resources.ApplyResources(this.maxVoltColumnHeader, "maxVoltColumnHeader");
			// 
			// startsPerHourColumnHeader
			// 
			resources.ApplyResources(this.startsPerHourColumnHeader, "startsPerHourColumnHeader");
			// 
			// olClassColumnHeader
			// 
			resources.ApplyResources(this.olClassColumnHeader, "olClassColumnHeader");
			// 
			// resultInputGroupBox
			// 
			this.resultInputGroupBox.Controls.Add(this.onTextBox);
			this.resultInputGroupBox.Controls.Add(this.intermittencecFactorCheckBox);
			this.resultInputGroupBox.Controls.Add(this.offLabel);
			this.resultInputGroupBox.Controls.Add(this.optimizedSoftStarterCheckBox);
			this.resultInputGroupBox.Controls.Add(this.offTextBox);
			this.resultInputGroupBox.Controls.Add(this.applyButton);
			this.resultInputGroupBox.Controls.Add(this.onLabel);
			this.resultInputGroupBox.Controls.Add(this.byPassContactorCheckBox);
			this.resultInputGroupBox.Controls.Add(this.startsPerHourCheckBox);
			this.resultInputGroupBox.Controls.Add(this.startsPerHourTextBox);
			resources.ApplyResources(this.resultInputGroupBox, "resultInputGroupBox");
			this.resultInputGroupBox.Name = "resultInputGroupBox";
			this.HelpProvider.SetShowHelp(this.resultInputGroupBox, ((bool)(resources.GetObject("resultInputGroupBox.ShowHelp"))));
			this.resultInputGroupBox.TabStop = false;
			// 
			// onTextBox
			// 
			resources.ApplyResources(this.onTextBox, "onTextBox");
			this.onTextBox.Name = "onTextBox";
			this.onTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.onTextBox, ((bool)(resources.GetObject("onTextBox.ShowHelp"))));
			this.onTextBox.TextChanged += new System.EventHandler(this.onTextBox_TextChanged);
			// 
			// intermittencecFactorCheckBox
			// 
			resources.ApplyResources(this.intermittencecFactorCheckBox, "intermittencecFactorCheckBox");
			this.intermittencecFactorCheckBox.Name = "intermittencecFactorCheckBox";
			this.HelpProvider.SetShowHelp(this.intermittencecFactorCheckBox, ((bool)(resources.GetObject("intermittencecFactorCheckBox.ShowHelp"))));
			this.intermittencecFactorCheckBox.UseVisualStyleBackColor = true;
			this.intermittencecFactorCheckBox.CheckedChanged += new System.EventHandler(this.intermittencecFactorCheckBox_CheckedChanged);
			// 
			// offLabel
			// 
			resources.ApplyResources(this.offLabel, "offLabel");
			this.offLabel.Name = "offLabel";
			this.HelpProvider.SetShowHelp(this.offLabel, ((bool)(resources.GetObject("offLabel.ShowHelp"))));
			// 
			// optimizedSoftStarterCheckBox
			// 
			resources.ApplyResources(this.optimizedSoftStarterCheckBox, "optimizedSoftStarterCheckBox");
			this.optimizedSoftStarterCheckBox.Name = "optimizedSoftStarterCheckBox";
			this.HelpProvider.SetShowHelp(this.optimizedSoftStarterCheckBox, ((bool)(resources.GetObject("optimizedSoftStarterCheckBox.ShowHelp"))));
			this.optimizedSoftStarterCheckBox.UseVisualStyleBackColor = true;
			// 
			// offTextBox
			// 
			resources.ApplyResources(this.offTextBox, "offTextBox");
			this.offTextBox.Name = "offTextBox";
			this.offTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.offTextBox, ((bool)(resources.GetObject("offTextBox.ShowHelp"))));
			// 
			// applyButton
			// 
			resources.ApplyResources(this.applyButton, "applyButton");
			this.applyButton.Name = "applyButton";
			this.HelpProvider.SetShowHelp(this.applyButton, ((bool)(resources.GetObject("applyButton.ShowHelp"))));
			this.applyButton.UseVisualStyleBackColor = true;
			this.applyButton.Click += new System.EventHandler(this.applyButton_Click);
			// 
			// onLabel
			// 
			resources.ApplyResources(this.onLabel, "onLabel");
			this.onLabel.Name = "onLabel";
			this.HelpProvider.SetShowHelp(this.onLabel, ((bool)(resources.GetObject("onLabel.ShowHelp"))));
			// 
			// byPassContactorCheckBox
			// 
			resources.ApplyResources(this.byPassContactorCheckBox, "byPassContactorCheckBox");
			this.byPassContactorCheckBox.Name = "byPassContactorCheckBox";
			this.HelpProvider.SetShowHelp(this.byPassContactorCheckBox, ((bool)(resources.GetObject("byPassContactorCheckBox.ShowHelp"))));
			this.byPassContactorCheckBox.UseVisualStyleBackColor = true;
			this.byPassContactorCheckBox.CheckedChanged += new System.EventHandler(this.byPassContactorCheckBox_CheckedChanged);
			// 
			// startsPerHourCheckBox
			// 
			resources.ApplyResources(this.startsPerHourCheckBox, "startsPerHourCheckBox");
			this.startsPerHourCheckBox.Name = "startsPerHourCheckBox";
			this.HelpProvider.SetShowHelp(this.startsPerHourCheckBox, ((bool)(resources.GetObject("startsPerHourCheckBox.ShowHelp"))));
			this.startsPerHourCheckBox.UseVisualStyleBackColor = true;
			this.startsPerHourCheckBox.CheckedChanged += new System.EventHandler(this.startsPerHourCheckBox_CheckedChanged);
			// 
			// startsPerHourTextBox
			// 
			resources.ApplyResources(this.startsPerHourTextBox, "startsPerHourTextBox");
			this.startsPerHourTextBox.Name = "startsPerHourTextBox";
			this.startsPerHourTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.startsPerHourTextBox, ((bool)(resources.GetObject("startsPerHourTextBox.ShowHelp"))));
			this.startsPerHourTextBox.TextChanged += new System.EventHandler(this.startsPerHourTextBox_TextChanged);
			// 
			// selectedSoftstarterGroupBox
			// 
			this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterOrderCodeTextBox);
			this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterTypeDesignationTextBox);
			this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterTypeDesignationLabel);
			this.selectedSoftstarterGroupBox.Controls.Add(this.softStarterOrderCodeLabel);
			resources.ApplyResources(this.selectedSoftstarterGroupBox, "selectedSoftstarterGroupBox");
			this.selectedSoftstarterGroupBox.Name = "selectedSoftstarterGroupBox";
			this.HelpProvider.SetShowHelp(this.selectedSoftstarterGroupBox, ((bool)(resources.GetObject("selectedSoftstarterGroupBox.ShowHelp"))));
			this.selectedSoftstarterGroupBox.TabStop = false;
			// 
			// softStarterOrderCodeTextBox
			// 
			resources.ApplyResources(this.softStarterOrderCodeTextBox, "softStarterOrderCodeTextBox");
			this.softStarterOrderCodeTextBox.Name = "softStarterOrderCodeTextBox";
			this.softStarterOrderCodeTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.softStarterOrderCodeTextBox, ((bool)(resources.GetObject("softStarterOrderCodeTextBox.ShowHelp"))));
			// 
			// softStarterTypeDesignationTextBox
			// 
			resources.ApplyResources(this.softStarterTypeDesignationTextBox, "softStarterTypeDesignationTextBox");
			this.softStarterTypeDesignationTextBox.Name = "softStarterTypeDesignationTextBox";
			this.softStarterTypeDesignationTextBox.ReadOnly = true;
			this.HelpProvider.SetShowHelp(this.softStarterTypeDesignationTextBox, ((bool)(resources.GetObject("softStarterTypeDesignationTextBox.ShowHelp"))));
			// 
			// softStarterTypeDesignationLabel
			// 
			resources.ApplyResources(this.softStarterTypeDesignationLabel, "softStarterTypeDesignationLabel");
			this.softStarterTypeDesignationLabel.Name = "softStarterTypeDesignationLabel";
			this.HelpProvider.SetShowHelp(this.softStarterTypeDesignationLabel, ((bool)(resources.GetObject("softStarterTypeDesignationLabel.ShowHelp"))));
			// 
			// softStarterOrderCodeLabel
			// 
			resources.ApplyResources(this.softStarterOrderCodeLabel, "softStarterOrderCodeLabel");
			this.softStarterOrderCodeLabel.Name = "softStarterOrderCodeLabel";
			this.HelpProvider.SetShowHelp(this.softStarterOrderCodeLabel, ((bool)(resources.GetObject("softStarterOrderCodeLabel.ShowHelp"))));
			// 
			// selectAttributesGroupBox
			// 
			this.selectAttributesGroupBox.Controls.Add(this.supplyVoltageComboBox);
			this.selectAttributesGroupBox.Controls.Add(this.supplyVoltageLabel);
			this.selectAttributesGroupBox.Controls.Add(this.faultContactComboBox);
			this.selectAttributesGroupBox.Controls.Add(this.faultContactLabel);
			resources.ApplyResources(this.selectAttributesGroupBox, "selectAttributesGroupBox");
			this.selectAttributesGroupBox.Name = "selectAttributesGroupBox";
			this.HelpProvider.SetShowHelp(this.selectAttributesGroupBox, ((bool)(resources.GetObject("selectAttributesGroupBox.ShowHelp"))));
			this.selectAttributesGroupBox.TabStop = false;
			// 
			// supplyVoltageComboBox
			// 
			this.supplyVoltageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.supplyVoltageComboBox, "supplyVoltageComboBox");
			this.supplyVoltageComboBox.FormattingEnabled = true;
			this.supplyVoltageComboBox.Name = "supplyVoltageComboBox";
			this.HelpProvider.SetShowHelp(this.supplyVoltageComboBox, ((bool)(resources.GetObject("supplyVoltageComboBox.ShowHelp"))));
			this.supplyVoltageComboBox.SelectedIndexChanged += new System.EventHandler(this.supplyVoltageComboBox_SelectedIndexChanged);
			// 
			// supplyVoltageLabel
			// 
			resources.ApplyResources(this.supplyVoltageLabel, "supplyVoltageLabel");
			this.supplyVoltageLabel.Name = "supplyVoltageLabel";
			this.HelpProvider.SetShowHelp(this.supplyVoltageLabel, ((bool)(resources.GetObject("supplyVoltageLabel.ShowHelp"))));
			// 
			// faultContactComboBox
			// 
			this.faultContactComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.faultContactComboBox, "faultContactComboBox");
			this.faultContactComboBox.FormattingEnabled = true;
			this.faultContactComboBox.Name = "faultContactComboBox";
			this.HelpProvider.SetShowHelp(this.faultContactComboBox, ((bool)(resources.GetObject("faultContactComboBox.ShowHelp"))));
			this.faultContactComboBox.SelectedIndexChanged += new System.EventHandler(this.faultContactComboBox_SelectedIndexChanged);
			// 
			// faultContactLabel
			// 
			resources.ApplyResources(this.faultContactLabel, "faultContactLabel");
			this.faultContactLabel.Name = "faultContactLabel";
			this.HelpProvider.SetShowHelp(this.faultContactLabel, ((bool)(resources.GetObject("faultContactLabel.ShowHelp"))));
			// 
			// helpButton
			// 
			resources.ApplyResources(this.helpButton, "helpButton");
			this.helpButton.Name = "helpButton";
			this.HelpProvider.SetShowHelp(this.helpButton, ((bool)(resources.GetObject("helpButton.ShowHelp"))));
			this.helpButton.UseVisualStyleBackColor = true;
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// previousButton
			// 
			resources.ApplyResources(this.previousButton, "previousButton");
			this.previousButton.Name = "previousButton";
			this.HelpProvider.SetShowHelp(this.previousButton, ((bool)(resources.GetObject("previousButton.ShowHelp"))));
			this.previousButton.UseVisualStyleBackColor = true;
			this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
			// 
			// nextButton
			// 
			resources.ApplyResources(this.nextButton, "nextButton");
			this.nextButton.Name = "nextButton";
			this.HelpProvider.SetShowHelp(this.nextButton, ((bool)(resources.GetObject("nextButton.ShowHelp"))));
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// mainMenuStrip
			// 
			this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.helpToolStripMenuItem});
			resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.HelpProvider.SetShowHelp(this.mainMenuStrip, ((bool)(resources.GetObject("mainMenuStrip.ShowHelp"))));
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectToolStripMenuItem,
				this.openProjectToolStripMenuItem,
				this.saveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.toolStripMenuItem1,
				this.changeLanguageToolStripMenuItem,
				this.toolStripMenuItem2,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			resources.ApplyResources(this.newProjectToolStripMenuItem, "newProjectToolStripMenuItem");
			this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
			// 
			// openProjectToolStripMenuItem
			// 
			this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
			resources.ApplyResources(this.openProjectToolStripMenuItem, "openProjectToolStripMenuItem");
			this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// changeLanguageToolStripMenuItem
			// 
			this.changeLanguageToolStripMenuItem.Name = "changeLanguageToolStripMenuItem";
			resources.ApplyResources(this.changeLanguageToolStripMenuItem, "changeLanguageToolStripMenuItem");
			this.changeLanguageToolStripMenuItem.Click += new System.EventHandler(this.changeLanguageToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.contentsToolStripMenuItem,
				this.aboutBelveVikToolStripMenuItem,
				this.konverteraMotordataToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// aboutBelveVikToolStripMenuItem
			// 
			this.aboutBelveVikToolStripMenuItem.Name = "aboutBelveVikToolStripMenuItem";
			resources.ApplyResources(this.aboutBelveVikToolStripMenuItem, "aboutBelveVikToolStripMenuItem");
			this.aboutBelveVikToolStripMenuItem.Click += new System.EventHandler(this.aboutBelveVikToolStripMenuItem_Click);
			// 
			// konverteraMotordataToolStripMenuItem
			// 
			this.konverteraMotordataToolStripMenuItem.Name = "konverteraMotordataToolStripMenuItem";
			resources.ApplyResources(this.konverteraMotordataToolStripMenuItem, "konverteraMotordataToolStripMenuItem");
			this.konverteraMotordataToolStripMenuItem.Click += new System.EventHandler(this.konverteraMotordataToolStripMenuItem_Click);
			// 
			// HelpProvider
			// 
			resources.ApplyResources(this.HelpProvider, "HelpProvider");
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.previousButton);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.mainTabControl);
			this.Controls.Add(this.mainMenuStrip);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.MainMenuStrip = this.mainMenuStrip;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.HelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.mainTabControl.ResumeLayout(false);
			this.inputTabPage.ResumeLayout(false);
			this.loadDataGroupBox.ResumeLayout(false);
			this.loadDataGroupBox.PerformLayout();
			this.momentOfInertiaGroupBox.ResumeLayout(false);
			this.momentOfInertiaGroupBox.PerformLayout();
			this.motorDataGroupBox.ResumeLayout(false);
			this.motorDataGroupBox.PerformLayout();
			this.generalDataGroupBox.ResumeLayout(false);
			this.generalDataGroupBox.PerformLayout();
			this.calcTabPage.ResumeLayout(false);
			this.calcTabPage.PerformLayout();
			this.torqueCurveGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.resultTabPage.ResumeLayout(false);
			this.reportGroupBox.ResumeLayout(false);
			this.suitableSoftstartersgroupBox.ResumeLayout(false);
			this.resultInputGroupBox.ResumeLayout(false);
			this.resultInputGroupBox.PerformLayout();
			this.selectedSoftstarterGroupBox.ResumeLayout(false);
			this.selectedSoftstarterGroupBox.PerformLayout();
			this.selectAttributesGroupBox.ResumeLayout(false);
			this.selectAttributesGroupBox.PerformLayout();
			this.mainMenuStrip.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Control fields created in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.TabControl mainTabControl;
		private System.Windows.Forms.TabPage inputTabPage;
		private System.Windows.Forms.TabPage calcTabPage;
		private System.Windows.Forms.TabPage resultTabPage;
		private System.Windows.Forms.GroupBox generalDataGroupBox;
		private System.Windows.Forms.ComboBox mainVoltageComboBox;
		private System.Windows.Forms.ComboBox frequencyComboBox;
		private System.Windows.Forms.Label mainVoltageLabel;
		private System.Windows.Forms.Label frequencyLabel;
		private System.Windows.Forms.TextBox maxAltitudeTextBox;
		private System.Windows.Forms.TextBox maxAmbientTemperatureTextBox;
		private System.Windows.Forms.Label maxAmbientTemperatureLabel;
		private System.Windows.Forms.Label maxAltitudeLabel;
		private System.Windows.Forms.GroupBox motorDataGroupBox;
		private System.Windows.Forms.GroupBox loadDataGroupBox;
		private System.Windows.Forms.Label ratedPowerLabel;
		private System.Windows.Forms.Label noOfPolesLabel;
		private System.Windows.Forms.Label typeDesignationLabel;
		private System.Windows.Forms.Label manufacturerLabel;
		private System.Windows.Forms.Button resetToDefaultButton;
		private System.Windows.Forms.Button editMotorButton;
		private System.Windows.Forms.Button selectMotorButton;
		private System.Windows.Forms.TextBox typeDesignationTextBox;
		private System.Windows.Forms.TextBox manufacturerTextBox;
		private System.Windows.Forms.TextBox ratedPowerTextBox;
		private System.Windows.Forms.ComboBox noOfPolesComboBox;
		private System.Windows.Forms.TextBox loadTorqueAtRatedSpeedTextBox;
		private System.Windows.Forms.ComboBox typeOfLoadComboBox;
		private System.Windows.Forms.Label loadTorqueAtRatedSpeedLabel;
		private System.Windows.Forms.Label typeOfLoadLabel;
		private System.Windows.Forms.GroupBox momentOfInertiaGroupBox;
		private System.Windows.Forms.TextBox motorShaftTextBox;
		private System.Windows.Forms.Label motorShaftLabel;
		private System.Windows.Forms.TextBox loadShaftTextBox;
		private System.Windows.Forms.Label loadShaftLabel;
		private System.Windows.Forms.Button editLoadButton;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.Button previousButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Label minimumStartingTimeLabel;
		private System.Windows.Forms.TextBox absoluteTorqueTextBox;
		private System.Windows.Forms.Label absoluteTorqueLabel;
		private System.Windows.Forms.TextBox relativeTorqueTextBox;
		private System.Windows.Forms.Label relativeTorqueLabel;
		private System.Windows.Forms.TextBox startingTimeTextBox;
		private System.Windows.Forms.Label startingTimeLabel;
		private System.Windows.Forms.TextBox absoluteCurrentTextBox;
		private System.Windows.Forms.Label absoluteCurrentLabel;
		private System.Windows.Forms.TextBox relativeCurrentTextBox;
		private System.Windows.Forms.Label relativeCurrentLabel;
		private System.Windows.Forms.Label currentLabel;
		private System.Windows.Forms.GroupBox resultInputGroupBox;
		private System.Windows.Forms.TextBox onTextBox;
		private System.Windows.Forms.Label offLabel;
		private System.Windows.Forms.TextBox offTextBox;
		private System.Windows.Forms.Label onLabel;
		private System.Windows.Forms.TextBox startsPerHourTextBox;
		private System.Windows.Forms.CheckBox intermittencecFactorCheckBox;
		private System.Windows.Forms.Button applyButton;
		private System.Windows.Forms.CheckBox optimizedSoftStarterCheckBox;
		private System.Windows.Forms.CheckBox byPassContactorCheckBox;
		private System.Windows.Forms.CheckBox startsPerHourCheckBox;
		private System.Windows.Forms.GroupBox suitableSoftstartersgroupBox;
		private System.Windows.Forms.ListView softStartersListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader typeColumnHeader;
		private System.Windows.Forms.ColumnHeader iRtdColumnHeader;
		private System.Windows.Forms.ColumnHeader maxVoltColumnHeader;
		private System.Windows.Forms.ColumnHeader startsPerHourColumnHeader;
		private System.Windows.Forms.ColumnHeader olClassColumnHeader;
		private System.Windows.Forms.GroupBox selectAttributesGroupBox;
		private System.Windows.Forms.ComboBox supplyVoltageComboBox;
		private System.Windows.Forms.Label supplyVoltageLabel;
		private System.Windows.Forms.ComboBox faultContactComboBox;
		private System.Windows.Forms.Label faultContactLabel;
		private System.Windows.Forms.GroupBox selectedSoftstarterGroupBox;
		private System.Windows.Forms.Label softStarterTypeDesignationLabel;
		private System.Windows.Forms.Label softStarterOrderCodeLabel;
		private System.Windows.Forms.TextBox softStarterOrderCodeTextBox;
		private System.Windows.Forms.TextBox softStarterTypeDesignationTextBox;
		private System.Windows.Forms.GroupBox reportGroupBox;
		private System.Windows.Forms.Button createReportButton;
		private System.Windows.Forms.ComboBox languageComboBox;
		private System.Windows.Forms.MenuStrip mainMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem changeLanguageToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutBelveVikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem konverteraMotordataToolStripMenuItem;
		private System.Windows.Forms.Panel motorCurvePanel;
		private System.Windows.Forms.Panel loadCurvePanel;
		private System.Windows.Forms.Panel torquePanel;
		private System.Windows.Forms.Panel currentPanel;
		private System.Windows.Forms.ToolTip altitudeToolTip;
		private System.Windows.Forms.GroupBox torqueCurveGroupBox;
		/// <summary>
		/// Holds currentPanel, where the starting current curve is drawn.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Made visible by CheckIfMotorWillStart whenever MotorWillStart fails.
		/// </summary>
		private System.Windows.Forms.Label motorWillNotStartLabel;
		/// <summary>
		/// Its HelpNamespace is the help file opened by the F1 key, the help button and the
		/// Contents menu item.
		/// </summary>
		private System.Windows.Forms.HelpProvider HelpProvider;

		#endregion

		/// <summary>
		/// Creates the three data objects; InitProject and every handler that goes past its null
		/// checks need them.
		/// </summary>
		private void LoadDataFiles()
		{
			motors = new MotorClass();
			loads = new LoadClass();
			softStartersData = new SoftStarterClass();
		}

		/// <summary>
		/// Brings the whole form in line after the poles, power or motor data change. It ends by
		/// recalculating the load inertia and reapplying the load type, because the motor's Jrot
		/// and rated speed feed both.
		/// </summary>
		public void UpdateAfterMotorChange()
		{
			// While the input data do not validate, nothing changes, and the buttons keep their
			// last state.
			if (!ProjectClass.ValidateInputData())
				return;

			// Only a motor that was not picked from the list or edited (no manufacturer) is
			// looked up in the catalogue by poles and power. Each change of the frequency text
			// raises SelectedIndexChanged. So when another frequency is chosen, the lookup runs at
			// 50 Hz and the restore afterwards rescales the newly found motor to the chosen
			// frequency.
			if (manufacturerTextBox.Text == "")
			{
				// Held as text and written back below, so the user's choice survives the temporary
				// 50.
				string frequencyRestore = frequencyComboBox.Text;
				frequencyComboBox.Text = "50";

				motors.FindMotor(ProjectClass.NumberOfPoles.Value, ProjectClass.RatedPower.Value);

				frequencyComboBox.Text = frequencyRestore;
			}

			// A lookup can find no motor. Selecting a motor and editing the load both need one, so
			// both buttons follow whether one was found.
			if (motors.SelectedMotor != null)
			{
				selectMotorButton.Enabled = true;
				editLoadButton.Enabled = true;
				UpdateForm();
			}
			else
			{
				selectMotorButton.Enabled = false;
				editLoadButton.Enabled = false;
			}

			// The motor's Jrot and rated speed may have changed, so the inertia seen at the motor
			// shaft is recomputed.
			LoadShaftValueChanged();

			// Reapplying the load type resets the load shaft speed to the new motor's rated speed,
			// unless the load is the user-edited one.
			if (typeOfLoadComboBox.SelectedItem != null)
				TypeOfLoadValueChanged();
		}

		/// <summary>
		/// Redraws the input tab's motor curve, and the load curve when one applies, from
		/// motors.SelectedMotor; callers make sure a motor is selected. The DOL points are found
		/// first because the reduced curve is derived from them.
		/// </summary>
		private void UpdateForm()
		{
			Points motorTorqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
			motors.SelectedMotor.GetMotorCurrentCurvePoints();

			Points motorTorqueCurveReducedPoints = motors.SelectedMotor.FindTorqueCurvePoints(motorTorqueCurvePoints);

			// A LoadCurveIndex of -1 marks the user-edited load; only a catalogue type curve is
			// redrawn here, scaled by the load torque at rated speed.
			if (loads.SelectedLoad != null)
				if (loads.SelectedLoad.LoadData.LoadCurveIndex >= 0)
					loads.ShowLoadCurve(loadCurve, ProjectClass.PowerInService.Value);

			motorCurve.CalcTorqueCurves(motorTorqueCurvePoints, motorTorqueCurveReducedPoints, motors.SelectedMotor.GetMinTorqueDOLAbsValue(), 
				motors.SelectedMotor.GetMaxTorqueDOLAbsValue());
			motorCurve.DefineTorqueCurveDOL(false);
			motorCurve.DefineTorqueCurveAttributes(motors.SelectedMotor);
		}

		/// <summary>
		/// Resets the form to a default project and is also used by New project and LoadProject.
		/// Most text assignments fire their handlers, which write ProjectClass, so the order of
		/// these steps matters.
		/// </summary>
		private void InitProject()
		{
			// The curve objects are created before any text below fires a handler that draws on
			// them.
			loadCurve = new LoadCurveClass(loadCurvePanel);

			torqueCurve = new MotorCurveClass(torquePanel);
			torqueLoadCurve = new LoadCurveClass(torquePanel);
			currentCurve = new CurrentCurveClass(currentPanel);

			motorCurve = new MotorCurveClass(motorCurvePanel);

			mainTabControl.SelectedTab = inputTabPage;

			previousButton.Enabled = false;
			
			maxAltitudeTextBox.Text = "1000";
			maxAmbientTemperatureTextBox.Text = "40";

			mainVoltageComboBox.Text = "400";
			frequencyComboBox.Text = "50";

			// An empty, hidden manufacturer marks the motor as a catalogue lookup in
			// UpdateAfterMotorChange.
			manufacturerTextBox.Text = "";
			manufacturerTextBox.Visible = false;
			manufacturerLabel.Visible = false;

			typeDesignationTextBox.Text = "";
			typeDesignationTextBox.Visible = false;
			typeDesignationLabel.Visible = false;


			noOfPolesComboBox.Text = "4";
			noOfPolesComboBox.Enabled = true;

			ratedPowerTextBox.Text = "11";
			ratedPowerTextBox.ReadOnly = false;
			// Setting Text from code does not raise Validated, so both handlers are called here.
			// Validating stores the power in the current motor, and the second call sets
			// ProjectClass.RatedPower and recalculates.
			ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
			ratedPowerTextBox_TextChanged(ratedPowerTextBox, new EventArgs());

			resetToDefaultButton.Visible = false;

			loadTorqueAtRatedSpeedTextBox.Text = "100";

			loadShaftTextBox.Text = "0";
			motorShaftTextBox.Text = "0";

			// The data source is removed first, because Items cannot be changed while the combo is
			// bound.
			typeOfLoadComboBox.DataSource = null;
			typeOfLoadComboBox.Items.Clear();
			// Entries are DictionaryEntry pairs; the Key holds the type curve tag read in
			// TypeOfLoadValueChanged and createReportButton_Click.
			typeOfLoadComboBox.DisplayMember = "Value";
			typeOfLoadComboBox.ValueMember = "Key";

			// The text write below fires relativeCurrentTextBox_TextChanged, which stores the same
			// value. The box is not focused, so no calculation runs.
			ProjectClass.RelativeStartingCurrent = StaticClass.DefaultRelativeStartingCurrent;
			relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.Value.ToString();

			softStartersData.Load();

			startsPerHourCheckBox.Checked = false;
			intermittencecFactorCheckBox.Checked = false;
			// Fires UpdateOnOffFactor, which sets the off factor to 100 - 50 = 50.
			onTextBox.Text = "50";
			byPassContactorCheckBox.Checked = false;

			FillReportLanguageComboBox();

			// The lookup runs again with the final poles and power. The flag is set only after
			// UpdateAfterMotorChange has finished.
			motors.FindMotor(ProjectClass.NumberOfPoles.Value, ProjectClass.RatedPower.Value);
			noOfPolesComboBox.Text = ProjectClass.NumberOfPoles.Value.ToString();
			UpdateAfterMotorChange();
			motors.IsDefaultMotorSelected = true;

			// The load list is bound last, so its SelectedIndexChanged finds a motor already in
			// place.
			typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;

			if (typeOfLoadComboBox.Items.Count > 0)
				typeOfLoadComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The data source is rebuilt and rebound. Rebinding can move the selection, so callers set
		/// SelectedIndex afterwards.
		/// </summary>
		private void FillTypeOfLoadComboBox()
		{
			loads.RefreshTypeOfLoadDataSource();
			typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;
		}

		/// <summary>
		/// The minimum starting time, in seconds, is the start time at full starting current.
		/// </summary>
		private void ShowMinStartingTime()
		{
			// RtdIst400 is passed as the relative starting current, giving the starting time at
			// full starting current. true also redraws the calculation curves.
			double minStartingTime = CalcUsingRelativeStartingCurrent(motors.SelectedMotor.MotorData.RtdIst400, true);

			// A time that rounds to 10 or more shows no decimals: 12.3 gives "12 s." and 4.56
			// gives "4.6 s.".
			if (minStartingTime >= 9.95)
				minimumStartingTimeLabel.Text = MainFormTexts.CalcTab_MinimumStartingTime +
				" " + minStartingTime.ToString("0") + " s.";
			else
				minimumStartingTimeLabel.Text = MainFormTexts.CalcTab_MinimumStartingTime +
				" " + minStartingTime.ToString("0.0") + " s.";
		}

		/// <summary>
		/// Runs a trial start at the given relative current and returns the starting time.
		/// NewAbsoluteStartingCurrent is left at the trial value, and
		/// ProjectClass.RelativeStartingCurrent is put back before returning. StartingTimeChanged
		/// calls this many times while it searches.
		/// </summary>
		private double CalcUsingRelativeStartingCurrent(double relativeStartingCurrent, bool showInitCurve)
		{
			// RtdIn400 is rounded to one decimal first, then the product: 6 × 21.68 → 6 × 21.7 =
			// 130.2. The *100 and /100 cancel. The string round trip uses the current culture both
			// ways, so the decimal separator matches.
			motors.SelectedMotor.NewAbsoluteStartingCurrent = 
				Convert.ToDouble((relativeStartingCurrent * 100 * Convert.ToDouble(motors.SelectedMotor.MotorData.RtdIn400.ToString("0.0"))/100).ToString("0.0"));
			
			// The user's value is saved and restored at 1377, so a trial does not change it.
			double savedStartingCurrentValue = ProjectClass.RelativeStartingCurrent.Value;
			ProjectClass.RelativeStartingCurrent = relativeStartingCurrent;

			Points motorTorqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
			motors.SelectedMotor.GetMotorCurrentCurvePoints();

			motors.SelectedMotor.FindTorqueCurvePoints(motorTorqueCurvePoints);

			// Without a load, the starting time is computed against a zero load torque.
			if (loads.SelectedLoad == null)
			{
				motors.SelectedMotor.CalcStartingTime(SelectedLoadClass.GetZeroLoadAbsValues());
			}
			else
			{
				loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);
				loads.SelectedLoad.SetLoadAbsValues(motors.SelectedMotor.TorqueDOLAbsValues);
				motors.SelectedMotor.CalcStartingTime(loads.SelectedLoad.LoadAbsValues);
			}

			ProjectClass.RelativeStartingCurrent = savedStartingCurrentValue;

			// Read before CalcShowCurves, which computes StartingTime again once the saved current
			// is back.
			double minStartingTime = motors.SelectedMotor.StartingTime;

			if (showInitCurve)
				CalcShowCurves();

			return minStartingTime;
		}

		/// <summary>
		/// Computes the torque and current curves of the selected motor and defines them on the
		/// calculation tab's panels. With a load it also draws the load curve and publishes the
		/// starting time to ProjectClass and the starting time box. Without a load it computes a
		/// zero-load starting time and returns early, so ProjectClass.StartingTime and the box keep
		/// their old values.
		/// </summary>
		private void CalcShowCurves()
		{
			Points torqueCurvePoints = motors.SelectedMotor.FindDOLTorqueCurvePoints();
			List<Points> currentCurvePoints = motors.SelectedMotor.GetMotorCurrentCurvePoints();
			Points reducedTorqueCurvePoints = motors.SelectedMotor.FindTorqueCurvePoints(torqueCurvePoints);

			GraphPoint maxMotorCurvePoint = torqueCurve.CalcTorqueCurves(torqueCurvePoints, reducedTorqueCurvePoints, 
				motors.SelectedMotor.GetMinTorqueDOLAbsValue(), motors.SelectedMotor.GetMaxTorqueDOLAbsValue());
			torqueCurve.DefineTorqueCurveDOL(true);
			torqueCurve.DefineTorqueCurve();
			torqueCurve.DefineTorqueCurveAttributes(motors.SelectedMotor);

			// GetMotorCurrentCurvePoints returns two point lists; both go to the current curve,
			// together with RtdIst400 and the present relative starting current.
			currentCurve.DefineMotorCurrentCurve(currentCurvePoints[0], currentCurvePoints[1], 
				motors.SelectedMotor.MotorData.RtdIst400, ProjectClass.RelativeStartingCurrent.Value);

			torqueCurve.DefineLabels();
			torqueCurve.DefineLegend();

			currentCurve.DefineLabels();
			currentCurve.DefineLegend();

			if (loads.SelectedLoad == null)
			{
				motors.SelectedMotor.CalcStartingTime(SelectedLoadClass.GetZeroLoadAbsValues());
				return;
			}

			Points loadTypeCurvePoints = loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex);
			// The load curve is scaled by the load torque at rated speed and fitted to the peak of
			// the motor curve, so both share the panel's axes.
			torqueLoadCurve.DefineLoadCurve(loadTypeCurvePoints, ProjectClass.PowerInService.Value, maxMotorCurvePoint, true);
			torqueLoadCurve.DefineLegend();

			loads.SelectedLoad.SetLoadAbsValues(motors.SelectedMotor.TorqueDOLAbsValues);
			motors.SelectedMotor.CalcStartingTime(loads.SelectedLoad.LoadAbsValues);
			ProjectClass.StartingTime = motors.SelectedMotor.StartingTime;

			// The box is not overwritten while the user types a target time in it;
			// StartingTimeChanged handles that case.
			if (!startingTimeTextBox.Focused)
			{
				if (motors.SelectedMotor.StartingTime >= 10)
					startingTimeTextBox.Text = motors.SelectedMotor.StartingTime.ToString("0");
				else
					startingTimeTextBox.Text = motors.SelectedMotor.StartingTime.ToString("0.0");
			}

		}

		/// <summary>
		/// The motor starts only when both a motor and a load are selected, the motor torque is
		/// strictly above the load torque at each compared point, and any known starting time is
		/// within StaticClass.MaxStartingTime. Equal torque at any point counts as failure.
		/// </summary>
		private bool MotorWillStart()
		{
			if (motors.SelectedMotor == null || loads.SelectedLoad == null)
				return false;			// Motor and/or load is not defined

			// Points 0 to NumberOfPoints - 2 are compared; the last point is not.
			for (int i = 0; i < StaticClass.NumberOfPoints - 1; i++)
				if (motors.SelectedMotor.TorqueAbsValues[i] <= loads.SelectedLoad.LoadAbsValues[i])
					return false;			// The motor will not run-out to the end of acceleration

			if (ProjectClass.StartingTime != null)
				if (ProjectClass.StartingTime.Value > StaticClass.MaxStartingTime)
					return false;			// Starting time is so long that the motor thermal withstand is doubtful

			return true;
		}

		/// <summary>
		/// A cancelled dialog saves nothing. The file name is stored only after SaveProject
		/// returns, so an exception while writing leaves the previous name.
		/// </summary>
		private void SaveProjectAs()
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();

			saveFileDialog.Filter = "Belvevik3 Project|*.ppx";

			DialogResult result = saveFileDialog.ShowDialog();

			if (result == DialogResult.Cancel)
				return;

			SaveProject(saveFileDialog.FileName);
			workingProjectFileName = saveFileDialog.FileName;
		}

		/// <summary>
		/// Gathers the form-only values and hands them to DataClass together with the motor and
		/// load objects.
		/// </summary>
		private void SaveProject(string fileName)
		{
			int numberOfStarts = -1;
			int onFactor = 50;
			bool userEditedMotor = false;

			// True whenever a manufacturer text is shown, which is the case after choosing a motor
			// from the list, editing it or loading a project with a manufacturer.
			if (manufacturerTextBox.Text != "")
				userEditedMotor = true;

			// TryParse sets the out value to 0 when the text does not parse, so the -1 and 50
			// above are replaced. An empty starts box is saved as 0, and LoadProject treats 0 like
			// -1, since only values above 0 check the box.
			Int32.TryParse(startsPerHourTextBox.Text, out numberOfStarts);
			Int32.TryParse(onTextBox.Text, out onFactor);

			DataClass projectSaver = new DataClass();
			projectSaver.SaveProject(fileName, motors, loads, 
				byPassContactorCheckBox.Checked,
				numberOfStarts, onFactor, typeOfLoadComboBox.SelectedIndex, userEditedMotor);
		}

		/// <summary>
		/// A missing file is ignored silently. The form is reset before reading, so a failed read
		/// leaves defaults with no file name, and Save asks for one. The file name is kept for Save
		/// once the file has been read.
		/// </summary>
		private void LoadProject(string fileName)
		{
			if (File.Exists(fileName) == false)
				return;

			// Cleared before InitProject, so a failed read leaves the form unnamed.
			workingProjectFileName = string.Empty;

			InitProject();

			ProjectType project = new ProjectType();
			
			try
			{
				DataClass projectLoader = new DataClass();
				// Any exception from reading ends the load with the defaults from InitProject
				// still in place.
				project = (ProjectType)projectLoader.ReadData(project, fileName);
			}
			catch
			{
				return;					// Just abort the loading process
			}
			workingProjectFileName = fileName;

			maxAmbientTemperatureTextBox.Text = project.AmbientTemperature.ToString();
			maxAltitudeTextBox.Text = project.MaxAltitude.ToString();

			// Voltage and frequency are written before the motor data. The rescaling done by the
			// frequency handler therefore acts on the default motor, which 1514 then replaces with
			// the saved motor data.
			mainVoltageComboBox.Text = project.MainVolatage.ToString();
			frequencyComboBox.Text = project.Frequency.ToString();

			// The saved motor replaces the selected motor's data. The flags mark it as user data
			// rather than a catalogue default.
			motors.SelectedMotor.SetMotorDataType(project.SelectedMotor);
			motors.SelectedMotor.Manufacturer = project.MotorManufacturer;
			motors.SelectedMotor.TypeDesignation = project.MotorTypeDesignation;
			motors.SelectedMotor.IsSelectedManualEdited = true;
			motors.IsDefaultMotorSelected = false;

			// Detached so that writing the saved poles into the combo does not run a catalogue
			// lookup, which would replace the motor just loaded. The manufacturer text is still
			// empty here after InitProject.
			noOfPolesComboBox.SelectedIndexChanged -= new EventHandler(noOfPolesComboBox_SelectedIndexChanged);
			// Also detached so that the power text below does not recalculate through Validated;
			// the two direct calls at 1532 are the only recalculation.
			ratedPowerTextBox.Validated -= new EventHandler(ratedPowerTextBox_TextChanged);

			manufacturerTextBox.Text = project.MotorManufacturer;
			typeDesignationTextBox.Text = project.MotorTypeDesignation;
			noOfPolesComboBox.Text = project.SelectedMotor.MotorProperties.Poles.ToString();
			// Set by hand because the detached poles handler would normally do it.
			ProjectClass.NumberOfPoles = project.SelectedMotor.MotorProperties.Poles;
			ratedPowerTextBox.Text = project.SelectedMotor.MotorProperties.RtdPower.ToString();

			ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
			ratedPowerTextBox_TextChanged(ratedPowerTextBox, new EventArgs());

			UpdateForm();

			if (project.MotorManufacturer != string.Empty)
			{
				manufacturerTextBox.Visible = true;
				typeDesignationTextBox.Visible = true;
				manufacturerLabel.Visible = true;
				typeDesignationLabel.Visible = true;
			}

			// The reset button is always offered after loading, whether or not the file had a
			// manufacturer.
			resetToDefaultButton.Visible = true;

			if (project.SelectedLoad == null)
				loads.SelectedLoad = null;
			else
			{
				// An existing SelectedLoad object is reused and gets the saved data; a new one is
				// made only when none exists.
				if (loads.SelectedLoad == null)
					loads.SelectedLoad = new
						SelectedLoadClass(loads, project.SelectedLoad.LoadCurveIndex);

				loads.SelectedLoad.LoadData = project.SelectedLoad;
				loads.SelectedLoad.LoadShaftSpeed = project.LoadShaftSpeed;
			}

			loads.UserEditedTypeCurve = project.UserEditedLoadCurve;
			// A LoadCurveIndex of -1 marks a user-edited curve. Recording it as UserEditedLoad
			// keeps TypeOfLoadValueChanged from overwriting its shaft speed.
			if (project.SelectedLoad != null && project.SelectedLoad.LoadCurveIndex == -1)
				loads.UserEditedLoad = loads.SelectedLoad;
			else
				loads.UserEditedLoad = null;

			FillTypeOfLoadComboBox();
			// The selection change can run TypeOfLoadValueChanged and reset the shaft speed to the
			// motor's rated speed, so the saved speed is applied again below.
			typeOfLoadComboBox.SelectedIndex = project.SelectedLoadIndex;
			if (loads.SelectedLoad != null)
				loads.SelectedLoad.LoadShaftSpeed = project.LoadShaftSpeed;

			loadTorqueAtRatedSpeedTextBox.Text = project.PowerInService.ToString();
			// -1 marks an inertia that was not saved; the default text is kept then.
			if (project.LoadShaft != -1d)
				loadShaftTextBox.Text = project.LoadShaft.ToString();
			// Called directly because no TextChanged fires when the inertia text is unchanged, and
			// the motor-shaft inertia must follow the load speed restored above.
			LoadShaftValueChanged();

			// Each check box is set before its text, because the check handlers clear the starts
			// text and reset the on text to 50.
			if (project.NumberOfStarts > 0)
			{
				startsPerHourCheckBox.Checked = true;
				startsPerHourTextBox.Text = project.NumberOfStarts.ToString();
			}

			if (project.OnFactor != 50)
			{
				intermittencecFactorCheckBox.Checked = true;
				onTextBox.Text = project.OnFactor.ToString();
			}

			byPassContactorCheckBox.Checked = project.ByPassContactor;

			noOfPolesComboBox.SelectedIndexChanged += new EventHandler(noOfPolesComboBox_SelectedIndexChanged);
			ratedPowerTextBox.Validated += new EventHandler(ratedPowerTextBox_TextChanged);

			// Stored last and not written to relativeCurrentTextBox; PrepareCalculationTabPage
			// shows it when the calculation tab opens.
			ProjectClass.RelativeStartingCurrent = project.RelativeStartingCurrent;
		}

		/// <summary>
		/// The Key of each entry is a culture name. It is saved to the settings, where
		/// createReportButton_Click reads it as the report culture.
		/// </summary>
		private void ChangeReportLanguage()
		{
			if (languageComboBox.SelectedItem == null)
				return;

			string cultureName = ((DictionaryEntry)languageComboBox.SelectedItem).Key.ToString();

			Settings.Default.ReportLanguage = cultureName;
			Settings.Default.Save();
		}

		/// <summary>
		/// Keeps the on factor within 1 to 99 and shows the off factor as 100 minus it; for example
		/// 30 gives 70. An empty text returns so the user can clear the box while typing.
		/// </summary>
		private void UpdateOnOffFactor()
		{
			if (onTextBox.Text == string.Empty)
				return;

			int onFactor;

			if (!Int32.TryParse(onTextBox.Text, out onFactor))
			{
				string msg = string.Format(MainFormTexts.ResultTab_OnFactorNotValidWarning, onTextBox.Text);
				MessageBox.Show(msg);
				return;
			}

			if (onFactor > 99)
			{
				MessageBox.Show(MainFormTexts.ResultTab_OnFactorTooHighWarning);

				onFactor = 99;
				// Writing the clamped text runs this method again through TextChanged. That run is
				// in range and sets the off factor; 150 becomes 99 with an off factor of 1.
				onTextBox.Text = onFactor.ToString();
			}
			else
				if (onFactor < 1)
				{
					MessageBox.Show(MainFormTexts.ResultTab_OnFactorTooLowWarning);

					onFactor = 1;
					onTextBox.Text = onFactor.ToString();
				}

			int offFactor = 100 - onFactor;

			offTextBox.Text = offFactor.ToString();

			EnableApplyDisableReportButton();
		}

		/// <summary>
		/// Any change to the result tab inputs leaves the softstarter list stale. Apply is offered
		/// and the report is blocked until a softstarter is selected again.
		/// </summary>
		private void EnableApplyDisableReportButton()
		{
			applyButton.Enabled = true;
			createReportButton.Enabled = false;
		}

		/// <summary>
		/// The input tab is always allowed. The calculation tab needs a selected load, then a
		/// selected motor, then valid input data. The result tab needs the same checks as the
		/// calculation tab.
		/// </summary>
		private bool ChangeTabValidation(TabPage newTab)
		{
			if (newTab == inputTabPage)
			{
				return true;
			}
			else if (newTab == calcTabPage)
			{
				if (loads.SelectedLoad == null)
				{
					MessageBox.Show(MainFormTexts.InputTab_LoadNotSetWarning);
					return false;
				}

				if (motors.SelectedMotor == null)
				{
					MessageBox.Show(MainFormTexts.InputTab_MotorNotSetWarning);
					return false;
				}

				return ProjectClass.ValidateInputData();
			}
			else if (newTab == resultTabPage)
			{
				if (ChangeTabValidation(calcTabPage) == false)
					return false;

				return true;
			}
			else
			{
				// Any tab other than the three known pages throws.
				throw(new NotImplementedException("Tab page " + mainTabControl.SelectedTab.Name + " not supported!"));
			}
		}

		#region event handling methods

		/// <summary>
		/// The same chosen path is passed to six converters in turn. There is no catch, so an
		/// exception in one stops the ones after it.
		/// </summary>
		private void konverteraMotordataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Title = "Select directory where to find the CSV files";
			openFileDialog.Filter = "BelveVik data file|*.csv";

			DialogResult cResult = openFileDialog.ShowDialog();

			if (cResult == DialogResult.OK)
			{
				ConvertMotorCsvBaseClass convertDataToMotorBelvevik2 = new ConvertMotorCsvBaseClass();
				convertDataToMotorBelvevik2.ConvertData(openFileDialog.FileName);

				ConvertLoadCsvClass convertDataToLoadBelvevik2 = new ConvertLoadCsvClass();
				convertDataToLoadBelvevik2.ConvertData(openFileDialog.FileName);

				ConvertStartsPerHourCsvClass convertDataToStartsPerHourBelvevik2 = new ConvertStartsPerHourCsvClass();
				convertDataToStartsPerHourBelvevik2.ConvertData(openFileDialog.FileName);

				ConvertSoftstarterPSTCsvClass convertDataToSoftstarterPSTBelvevik2 = new ConvertSoftstarterPSTCsvClass();
				convertDataToSoftstarterPSTBelvevik2.ConvertData(openFileDialog.FileName);

				ConvertSoftstarterPSTBCsvClass convertDataToSoftstarterPSTBBelvevik2 = new ConvertSoftstarterPSTBCsvClass();
				convertDataToSoftstarterPSTBBelvevik2.ConvertData(openFileDialog.FileName);

				ConvertSoftstarterPSSCsvClass convertDataToSoftstarterPSSBelvevik2 = new ConvertSoftstarterPSSCsvClass();
				convertDataToSoftstarterPSSBelvevik2.ConvertData(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// The first entry makes the load torque and load inertia boxes read-only; every other
		/// entry makes them editable.
		/// </summary>
		private void typeOfLoadComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (typeOfLoadComboBox.Items.Count > 0 && typeOfLoadComboBox.SelectedIndex == 0)
			{
				loadTorqueAtRatedSpeedTextBox.ReadOnly = true;
				loadShaftTextBox.ReadOnly = true;
			}
			else
			{
				loadTorqueAtRatedSpeedTextBox.ReadOnly = false;
				loadShaftTextBox.ReadOnly = false;
			}

			// The load is recalculated only once ProjectClass reports all values defined.
			if (ProjectClass.IsAllValuesDefined == true)
			{
				TypeOfLoadValueChanged();
			}
		}

		/// <summary>
		/// Selects the load for the chosen type and sets the load inertia from it. The inertia text
		/// write fires loadShaftTextBox_TextChanged, which recomputes the inertia seen at the motor
		/// shaft.
		/// </summary>
		private void TypeOfLoadValueChanged()
		{
			if (typeOfLoadComboBox.SelectedItem == null)
				return;

			string typeCurveTag = ((DictionaryEntry)typeOfLoadComboBox.SelectedItem).Key.ToString();

			// No matching load clears the starting time and resets the load inputs, and the load
			// curve is removed.
			if (loads.FindLoad(typeCurveTag) == null)
			{
				SetNoLoad();
				loadCurve.RemoveLoadCurve();
				return;
			}

			loads.SetSelectedLoad(typeOfLoadComboBox.SelectedIndex);
			// Only the user-edited load keeps its own shaft speed; any other load runs at the
			// motor's rated speed.
			if (loads.SelectedLoad.Equals(loads.UserEditedLoad) == false)
				loads.SelectedLoad.LoadShaftSpeed = motors.SelectedMotor.MotorData.RtdSpeed400;

			// The load's factor times the motor's Jrot, shown as "0.00#". A factor of 2 and a Jrot
			// of 0.0617 give 0.1234, shown as "0.123".
			loadShaftTextBox.Text = (loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * motors.SelectedMotor.MotorData.Jrot).ToString("0.00#");

			loads.ShowLoadCurve(loadCurve, ProjectClass.PowerInService.Value);
		}

		/// <summary>
		/// Each text write fires its handler. The starting time handler only stores the 0, because
		/// the box is not focused.
		/// </summary>
		private void SetNoLoad()
		{
			ProjectClass.StartingTime = 0;

			startingTimeTextBox.Text = "0";

			loadTorqueAtRatedSpeedTextBox.Text = "100";

			loadShaftTextBox.Text = "0";
			motorShaftTextBox.Text = "0";
		}

		private void loadShaftTextBox_TextChanged(object sender, EventArgs e)
		{
			// A text that is not a number stores null, and LoadShaftValueChanged then leaves the
			// motor shaft text as it was.
			ProjectClass.LoadShaft = ProjectClass.ToNullableDouble(loadShaftTextBox.Text);
			LoadShaftValueChanged();
		}

		/// <summary>
		/// The load inertia seen at the motor shaft scales with the square of the speed ratio.
		/// Example: load 750 rpm, motor 1480 rpm, 4 kgm² gives (0.5068)² × 4 = 1.027. Zero motor
		/// speed gives Infinity or NaN, not an exception.
		/// </summary>
		private void LoadShaftValueChanged()
		{
			if (loads == null || motors == null ||
				loads.SelectedLoad == null || motors.SelectedMotor == null ||
				ProjectClass.LoadShaft == null)
			{
				return;
			}

			// Stored as the motor's Jrot plus the load value as typed, without the speed
			// transformation below.
			loads.SelectedLoad.CalcMomentOfInertia = motors.SelectedMotor.MotorData.Jrot + ProjectClass.LoadShaft.Value;

			// Calculate the moment of inertia of the load at motor shaft
			double J1 = 0;

			double S1 = ProjectClass.LoadShaft.Value;
			double Jm = motors.SelectedMotor.MotorData.Jrot;
			double Rpm1 = loads.SelectedLoad.LoadShaftSpeed;
			double Rpm2 = motors.SelectedMotor.MotorData.RtdSpeed400;

			J1 = StaticClass.MathPower(Rpm1 / Rpm2, 2) * S1;

			// Fires motorShaftTextBox_TextChanged, which stores the value in
			// ProjectClass.MotorShaft.
			motorShaftTextBox.Text = J1.ToString("0.00#");
		}

		/// <summary>
		/// A text that does not parse is replaced by the motor's own poles, which runs this handler
		/// again. In every case UpdateAfterMotorChange follows.
		/// </summary>
		private void noOfPolesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (noOfPolesComboBox != null && motors != null && motors.SelectedMotor != null)
			{
				try
				{
					motors.SelectedMotor.MotorData.Poles = Int32.Parse(noOfPolesComboBox.Text);
				}
				catch (FormatException)
				{
					noOfPolesComboBox.Text = motors.SelectedMotor.MotorData.Poles.ToString();
				}
			}

			ProjectClass.NumberOfPoles = ProjectClass.ToNullableInt(noOfPolesComboBox.Text);
			UpdateAfterMotorChange();
		}

		/// <summary>
		/// Never cancels validation. Text that does not parse is replaced by the motor's current
		/// rated power, so the Validated handler that follows always sees a number.
		/// </summary>
		private void ratedPowerTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (ratedPowerTextBox != null && motors != null && motors.SelectedMotor != null)
			{
				try
				{
					motors.SelectedMotor.MotorData.RtdPower = Double.Parse(ratedPowerTextBox.Text);
				}
				catch (FormatException)
				{
					ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
				}
			}
		}

		/// <summary>
		/// Attached to Validated, so it runs after ratedPowerTextBox_Validating has stored the
		/// power in the motor.
		/// </summary>
		private void ratedPowerTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.RatedPower = ProjectClass.ToNullableDouble(ratedPowerTextBox.Text);
			UpdateAfterMotorChange();
		}

		private void selectMotorButton_Click(object sender, EventArgs e)
		{
			decimal savedFrequencyRatio = 0;
			
			if (ProjectClass.RatedPower == null)
				throw (new ApplicationException("Rated current value not set!"));

			// On OK the dialog has put the chosen motor into motors.SelectedMotor; on any other
			// result nothing on the form changes.
			MotorListForm selectMotorForm = new MotorListForm(motors, manufacturerTextBox.Text, typeDesignationTextBox.Text);
			DialogResult result = selectMotorForm.ShowDialog();

			if (result == DialogResult.OK)
			{
				// The manufacturer is shown before the poles and power texts are set.
				// Their handlers reach UpdateAfterMotorChange, which would otherwise replace the
				// chosen motor with a catalogue lookup.
				manufacturerLabel.Visible = true;
				manufacturerTextBox.Visible = true;
				manufacturerTextBox.Text = motors.SelectedMotor.Manufacturer;

				typeDesignationLabel.Visible = true;
				typeDesignationTextBox.Visible = true;
				typeDesignationTextBox.Text = motors.SelectedMotor.TypeDesignation;

				// A motor from the list has fixed poles and power, so both inputs are locked;
				// reset to default unlocks them.
				noOfPolesComboBox.Enabled = false;
				noOfPolesComboBox.Text = motors.SelectedMotor.MotorData.Poles.ToString();

				ratedPowerTextBox.ReadOnly = true;
				ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
				// Setting Text from code does not raise Validated, so both handlers are called
				// directly.
				ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
				ratedPowerTextBox_TextChanged(ratedPowerTextBox, new EventArgs());

				resetToDefaultButton.Visible = true;

				// frequencyRatio value must be the default of 50 Hz because nothing else is known about the
				// frequency that the motor as been selected for
				savedFrequencyRatio = motors.FrequencyRatio;
				// Held at chosen frequency / 50 only while the chosen motor's speed is brought to the
				// chosen frequency, as the list showed it, and the form refreshes; 60 Hz gives 1.2.
				// The saved ratio is put back afterwards.
				motors.FrequencyRatio = (decimal)ProjectClass.ToNullableInt(frequencyComboBox.Text).Value / 50;
				motors.SelectedMotor.MotorData.RtdSpeed400 = MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400, motors.FrequencyRatio);
				// The frequency text still matches ProjectClass.Frequency, so the rescaling branch
				// there is skipped. Only rated torque and current are recomputed and the form
				// redrawn.
				VoltageOrFrequencyChanged();

				UpdateAfterMotorChange();		// Should be obsolete but is safe

				motors.FrequencyRatio = savedFrequencyRatio;

				motors.IsDefaultMotorSelected = false;
			}
		}

		/// <summary>
		/// The lookup runs before the texts are cleared. Once the manufacturer text is empty,
		/// UpdateAfterMotorChange and later changes look the motor up again from poles and power.
		/// </summary>
		private void resetToDefaultButton_Click(object sender, EventArgs e)
		{
			motors.FindMotor(ProjectClass.NumberOfPoles.Value, ProjectClass.RatedPower.Value);

			manufacturerLabel.Visible = false;
			manufacturerTextBox.Visible = false;
			manufacturerTextBox.Text = "";

			typeDesignationLabel.Visible = false;
			typeDesignationTextBox.Visible = false;
			typeDesignationTextBox.Text = "";

			noOfPolesComboBox.Enabled = true;

			ratedPowerTextBox.ReadOnly = false;

			resetToDefaultButton.Visible = false;

			UpdateAfterMotorChange();
			motors.IsDefaultMotorSelected = true;
		}

		private void loadTorqueAtRatedSpeedTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.PowerInService = ProjectClass.ToNullableInt(loadTorqueAtRatedSpeedTextBox.Text);
			LoadTorqueAtRatedSpeedChanged();
		}

		/// <summary>
		/// Keeps the load torque percentage within 0 to 100 and redraws the load curve. Writing the
		/// clamped text runs the handler again, so 120 becomes "100" and both runs draw at 100.
		/// </summary>
		private void LoadTorqueAtRatedSpeedChanged()
		{
			if (loads.SelectedLoad == null || ProjectClass.PowerInService == null)
				return;

			if (ProjectClass.PowerInService.Value > 100)
			{
				loadTorqueAtRatedSpeedTextBox.Text = 100.ToString();
			}
			else if (ProjectClass.PowerInService.Value <= 0)
			{
				loadTorqueAtRatedSpeedTextBox.Text = 0.ToString();
			}

			loads.ShowLoadCurve(loadCurve, ProjectClass.PowerInService.Value);
		}

		/// <summary>
		/// Draws the curve state that the Calc and Define methods left in motorCurve.
		/// </summary>
		private void motorCurvePanel_Paint(object sender, PaintEventArgs e)
		{
			motorCurve.Paint(e.Graphics, true);
		}

		private void loadCurvePanel_Paint(object sender, PaintEventArgs e)
		{
			loadCurve.Paint(e.Graphics, true);
		}

		private void mainVoltageComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			VoltageOrFrequencyChanged();
		}

		/// <summary>
		/// Applies a voltage or frequency change to the selected motor. Nothing past the
		/// ProjectClass updates happens when the motor, the voltage or the frequency is missing.
		/// With an unchanged frequency, only rated torque and current are recomputed.
		/// </summary>
		private void VoltageOrFrequencyChanged()
		{
			// Read before it is overwritten, so the ratio below uses the old frequency.
			int? frequencySavedValue = ProjectClass.Frequency;

			ProjectClass.Frequency = ProjectClass.ToNullableInt(frequencyComboBox.Text);
			ProjectClass.MainVoltage = ProjectClass.ToNullableInt(mainVoltageComboBox.Text);

			if (motors != null && motors.SelectedMotor != null)
			{
				if (ProjectClass.MainVoltage != null)
				{
					if (ProjectClass.Frequency != null)
					{
						if (ProjectClass.Frequency.Value != frequencySavedValue.Value)
						{
							// New over old frequency: 50 to 60 Hz gives 1.2, and 60 to 50 Hz gives
							// 0.833. The rescaled speed is also given to the selected load's shaft
							// speed.
							motors.FrequencyRatio = (decimal)ProjectClass.Frequency.Value / frequencySavedValue.Value;
							motors.SelectedMotor.MotorData.RtdSpeed400 = MotorClass.GetMotorSpeed(motors.SelectedMotor.MotorData.RtdSpeed400, motors.FrequencyRatio);

							// The stored ratio is raised to 1 when below it, after the speed has
							// already been rescaled with the true ratio.
							if (motors.FrequencyRatio < 1)
								motors.FrequencyRatio = 1;
							if (loads.SelectedLoad != null)
								loads.SelectedLoad.LoadShaftSpeed = motors.SelectedMotor.MotorData.RtdSpeed400;
						}

						// Rated torque is recomputed from the unchanged power and the new speed.
						motors.SelectedMotor.MotorData.RtdTn = MotorClass.RecalcMotorRatedTorque(motors.SelectedMotor.MotorData.RtdTn,
							motors.SelectedMotor.MotorData.RtdPower, motors.SelectedMotor.MotorData.RtdSpeed400);

						// Rated current comes from RtdIn400Org each time, so repeated changes do
						// not compound.
						motors.SelectedMotor.MotorData.RtdIn400 = MotorClass.RecalcMotorRatedCurrent(motors.SelectedMotor.MotorData.RtdIn400Org);

						UpdateForm();
					}
				}
			}
		}

		private void frequencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			VoltageOrFrequencyChanged();
		}

		private void editMotorButton_Click(object sender, EventArgs e)
		{
			LoadMotorDataForm();
		}

		/// <summary>
		/// Opens the motor editor only when the relative starting current, voltage and frequency
		/// are all known. Unlike a motor from the list, an edited motor keeps poles and power
		/// editable.
		/// </summary>
		private void LoadMotorDataForm()
		{
			if (motors != null)
			{
				if (ProjectClass.RelativeStartingCurrent != null && ProjectClass.MainVoltage != null && ProjectClass.Frequency != null)
				{
					MotorDataForm motorDataForm = new MotorDataForm(motors);
					DialogResult result = motorDataForm.ShowDialog();

					if (result == DialogResult.Cancel)
						return;

					// Shown before the poles and power texts change, for the same reason as in
					// selectMotorButton_Click: a manufacturer text stops UpdateAfterMotorChange from
					// doing a catalogue lookup.
					manufacturerLabel.Visible = true;
					manufacturerTextBox.Visible = true;
					manufacturerTextBox.Text = motors.SelectedMotor.Manufacturer;

					typeDesignationLabel.Visible = true;
					typeDesignationTextBox.Visible = true;
					typeDesignationTextBox.Text = motors.SelectedMotor.TypeDesignation;

					noOfPolesComboBox.Enabled = true;
					noOfPolesComboBox.Text = motors.SelectedMotor.MotorData.Poles.ToString();

					ratedPowerTextBox.ReadOnly = false;
					ratedPowerTextBox.Text = motors.SelectedMotor.MotorData.RtdPower.ToString();
					// Setting Text from code does not raise Validated, so both handlers are called
					// directly.
					ratedPowerTextBox_Validating(ratedPowerTextBox, new System.ComponentModel.CancelEventArgs());
					ratedPowerTextBox_TextChanged(ratedPowerTextBox, new System.EventArgs());

					resetToDefaultButton.Visible = true;

					UpdateAfterMotorChange();
					motors.IsDefaultMotorSelected = false;
				}
			}
		}

		private void maxAmbientTemperatureTextBox_TextChanged(object sender, EventArgs e)
		{
			// A text that is not a whole number stores null, which the Leave handler reports and
			// replaces with the default.
			ProjectClass.AmbientTemperature = ProjectClass.ToNullableInt(maxAmbientTemperatureTextBox.Text);
		}

		private void maxAltitudeTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.MaxAltitude = ProjectClass.ToNullableInt(maxAltitudeTextBox.Text);
		}

		private void motorShaftTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.MotorShaft = ProjectClass.ToNullableDouble(motorShaftTextBox.Text);
		}

		private void startingTimeTextBox_TextChanged(object sender, EventArgs e)
		{
			// The text is stored on every change; StartingTimeChanged goes on only while the user
			// is typing.
			ProjectClass.StartingTime = ProjectClass.ToNullableDouble(startingTimeTextBox.Text);
			StartingTimeChanged();
		}

		/// <summary>
		/// Turns a target starting time typed by the user into the relative starting current that
		/// reaches it. Times above MaxStartingTime are capped with a warning; the capped text runs
		/// this method again.
		/// </summary>
		private void StartingTimeChanged()
		{
			if (startingTimeTextBox.Focused == false ||
				ProjectClass.StartingTime == null ||
				ProjectClass.RelativeStartingCurrent == null)
			{
				return;
			}

			if (ProjectClass.StartingTime.Value > StaticClass.MaxStartingTime)
			{
				MessageBox.Show(MainFormTexts.CalcTab_MaxStartingTimeWarning);
				startingTimeTextBox.Text = StaticClass.MaxStartingTime.ToString();
				return;
			}

			// The time at full starting current (RtdIst400) is the shortest possible. A target
			// below it skips the search, and the values from that trial are shown.
			double minRelativeStartingCurrent = motors.SelectedMotor.MotorData.RtdIst400;
			double minStartingTime = CalcUsingRelativeStartingCurrent(minRelativeStartingCurrent, false);
			if (ProjectClass.StartingTime.Value >= minStartingTime)
			{
				// Steps down by 0.01 from full current until the trial time reaches the target. If
				// 3.47 is the first value at or past the target, the box shows "3.5". Each trial
				// leaves NewAbsoluteStartingCurrent at its value, which is shown below. If the
				// loop reaches 0 without meeting the target, the relative current text is not
				// changed.
				while (minRelativeStartingCurrent > 0)
				{
					minRelativeStartingCurrent -= 0.01;								// Lower limit by 0.01
					minStartingTime = CalcUsingRelativeStartingCurrent(minRelativeStartingCurrent, false);
					if (minStartingTime >= ProjectClass.StartingTime.Value)
					{
						// The relative current box is not focused, so its handler only stores the
						// value.
						relativeCurrentTextBox.Text = minRelativeStartingCurrent.ToString("0.0");
						break;
					}
				}
			}

			absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
			absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
			relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");

			CheckIfMotorWillStart();
		}

		private void torquePanel_Paint(object sender, PaintEventArgs e)
		{
			torqueCurve.Paint(e.Graphics, true);
			torqueLoadCurve.Paint(e.Graphics, false);
		}

		/// <summary>
		/// Runs after Selecting has accepted the change. The input tab only sets the buttons; the
		/// calculation tab is recalculated; the result tab recalculates and then searches
		/// softstarters.
		/// </summary>
		private void mainTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any tab change after a result preparation undoes the derating, so the next
			// preparation starts from the catalogue currents.
			if (resultTabPrepared == true)				// A new project can now be defined by user
			{
				InversePrepareResultTabPage();
				resultTabPrepared = false;
			}

			if (mainTabControl.SelectedTab == inputTabPage)
			{
				previousButton.Enabled = false;
				nextButton.Enabled = true;
			}
			else if (mainTabControl.SelectedTab == calcTabPage)
			{
				previousButton.Enabled = true;
				nextButton.Enabled = true;
				PrepareCalculationTabPage();
			}
			else if (mainTabControl.SelectedTab == resultTabPage)
			{
				// This is the result tab
				previousButton.Enabled = true;
				nextButton.Enabled = false;
				PrepareCalculationTabPage();
				PrepareResultTabPage();
			}
			else
			{
				throw(new NotImplementedException("Tab page " + mainTabControl.SelectedTab.Name + " not supported!"));
			}
		}

		/// <summary>
		/// Recalculates the calculation tab from the stored relative starting current; a motor and
		/// a non-null relative current are required. Relative 4 with an RtdIn400 of 21.7 gives
		/// 86.8; the *100 and /100 cancel.
		/// </summary>
		private void PrepareCalculationTabPage()
		{
			motors.SelectedMotor.NewAbsoluteStartingCurrent = ProjectClass.RelativeStartingCurrent.Value *
				100 * motors.SelectedMotor.MotorData.RtdIn400 / 100;

			CalcShowCurves();
			absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
			absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
			relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");

			CheckIfMotorWillStart();

			// The box is rewritten only while the user is not typing in it. It then takes focus,
			// so typing there leads back here through RelativeStartingCurrentChanged.
			if (relativeCurrentTextBox.Focused == false)
				relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.Value.ToString("0.0");
			relativeCurrentTextBox.Focus();
		}

		private void mainTabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// Cancelling here stops the switch, so SelectedIndexChanged and the page preparation
			// do not run.
			if (ChangeTabValidation(e.TabPage) == false)
				e.Cancel = true;
		}

		private void currentPanel_Paint(object sender, PaintEventArgs e)
		{
			currentCurve.Paint(e.Graphics, true);
		}

		private void relativeCurrentTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.RelativeStartingCurrent = ProjectClass.ToNullableDouble(relativeCurrentTextBox.Text);
			RelativeStartingCurrentChanged();
		}

		private void RelativeStartingCurrentChanged()
		{
			// Recalculates only for a number typed by the user, not for values written by other
			// methods.
			if (relativeCurrentTextBox.Focused && ProjectClass.RelativeStartingCurrent != null)
				PrepareCalculationTabPage();
		}

		private void relativeTorqueTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.RelativeStartingTorque = ProjectClass.ToNullableDouble(relativeTorqueTextBox.Text);
			RelativeStartingTorqueChanged();
		}

		/// <summary>
		/// Works back from a typed relative torque: motor methods give the absolute torque, then
		/// the relative and absolute starting currents. The other boxes are written while not
		/// focused, so they only store.
		/// </summary>
		private void RelativeStartingTorqueChanged()
		{
			double? newRelativeStartingTorque = ProjectClass.ToNullableDouble(relativeTorqueTextBox.Text);

			if (relativeTorqueTextBox.Focused && newRelativeStartingTorque != null)
			{
				double newStartingTorque = motors.SelectedMotor.GetAbsoluteStartingTorque(newRelativeStartingTorque.Value);
				double newRelativeStartingCurrent = motors.SelectedMotor.GetNewRelativeStartingCurrent(newStartingTorque);
				double newAbsoluteStartingCurrent = motors.SelectedMotor.GetStartingCurrent(newStartingTorque);

				motors.SelectedMotor.NewAbsoluteStartingTorque = newStartingTorque;
				motors.SelectedMotor.NewAbsoluteStartingCurrent = newAbsoluteStartingCurrent;

				ProjectClass.RelativeStartingCurrent = newRelativeStartingCurrent;
				relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.Value.ToString("0.0");

				CalcShowCurves();

				absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
				absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");

				CheckIfMotorWillStart();
			}
		}

		/// <summary>
		/// Relative current is the typed current over the motor's rated current: 130.2 / 21.7 =
		/// 6.0. The *100 and /100 cancel, and a zero rated current gives Infinity.
		/// </summary>
		private void AbsoluteStartingCurrentChanged()
		{
			double? newStartingCurrent = ProjectClass.ToNullableDouble(absoluteCurrentTextBox.Text);

			if (absoluteCurrentTextBox.Focused && newStartingCurrent != null)
			{
				double newStartCurrentValue = newStartingCurrent.Value;
				double minSupplyCurrent = motors.SelectedMotor.MotorData.RtdIn400;

				ProjectClass.RelativeStartingCurrent = newStartCurrentValue / minSupplyCurrent * 100 / 100;
				relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.Value.ToString("0.0");

				CalcShowCurves();

				absoluteTorqueTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingTorque.ToString("0.0");
				relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");

				CheckIfMotorWillStart();
			}
		}

		/// <summary>
		/// On failure the warning label shows and the minimum starting time is left as it was. On
		/// success ShowMinStartingTime runs a full-current trial and redraws the curves.
		/// </summary>
		private bool CheckIfMotorWillStart()
		{
			if (MotorWillStart() == false)
			{
				motorWillNotStartLabel.Visible = true;
				return false;
			}

			motorWillNotStartLabel.Visible = false;
			ShowMinStartingTime();

			return true;
		}

		private void absoluteCurrentTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.AbsoluteStartingCurrent = ProjectClass.ToNullableDouble(absoluteCurrentTextBox.Text);
			AbsoluteStartingCurrentChanged();
		}

		private void absoluteTorqueTextBox_TextChanged(object sender, EventArgs e)
		{
			ProjectClass.AbsoluteStartingTorque = ProjectClass.ToNullableDouble(absoluteTorqueTextBox.Text);
			AbsoluteStartingTorqueChanged();
		}

		/// <summary>
		/// Works back from a typed absolute torque to the starting current and relative current,
		/// the same way as the relative torque handler.
		/// </summary>
		private void AbsoluteStartingTorqueChanged()
		{
			double? newStartingTorque = ProjectClass.ToNullableDouble(absoluteTorqueTextBox.Text);

			if (absoluteTorqueTextBox.Focused && newStartingTorque != null)
			{
				double newTorqueStart = newStartingTorque.Value;
				double newCurrentStart = motors.SelectedMotor.GetStartingCurrent(newTorqueStart);

				ProjectClass.RelativeStartingCurrent = motors.SelectedMotor.GetNewRelativeStartingCurrent(newTorqueStart);
				relativeCurrentTextBox.Text = ProjectClass.RelativeStartingCurrent.Value.ToString("0.0");

				motors.SelectedMotor.NewAbsoluteStartingTorque = newTorqueStart;
				motors.SelectedMotor.NewAbsoluteStartingCurrent = newCurrentStart;

				CalcShowCurves();

				absoluteCurrentTextBox.Text = motors.SelectedMotor.NewAbsoluteStartingCurrent.ToString("0.0");
				relativeTorqueTextBox.Text = (motors.SelectedMotor.NewAbsoluteStartingTorque / motors.SelectedMotor.MotorData.RtdTn).ToString("0.0");

				CheckIfMotorWillStart();
			}
		}

		private void editLoadButton_Click(object sender, EventArgs e)
		{
			// The curve editor replaces the selected and user-edited load, so both are kept here
			// and put back when the dialog is cancelled, however it is closed.
			SelectedLoadClass selectedLoadSave = loads.SelectedLoad, userEditedLoadSave = loads.UserEditedLoad;
			LoadDataForm loadDialog = new LoadDataForm(motors, loads, typeOfLoadComboBox.SelectedIndex);
			DialogResult result = loadDialog.ShowDialog(this);

			if (result == DialogResult.Cancel)
			{
				loads.SelectedLoad = selectedLoadSave;
				loads.UserEditedLoad = userEditedLoadSave;
				return;
			}

			// Detached while rebinding, so the rebind does not run TypeOfLoadValueChanged and
			// reselect the load by index over what the dialog set.
			typeOfLoadComboBox.SelectedIndexChanged -= new EventHandler(typeOfLoadComboBox_SelectedIndexChanged);
			typeOfLoadComboBox.DataSource = loads.TypeOfLoadDataSource;
			typeOfLoadComboBox.SelectedIndexChanged += new EventHandler(typeOfLoadComboBox_SelectedIndexChanged);

			// The user-edited load is the last list entry. This change runs with the handler
			// attached, and that load keeps its shaft speed.
			if (loads.SelectedLoad.LoadData.LoadCurveIndex == -1)
				typeOfLoadComboBox.SelectedIndex = typeOfLoadComboBox.Items.Count - 1;

			loadShaftTextBox.Text = (loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft * motors.SelectedMotor.MotorData.Jrot).ToString("0.00#");
			LoadShaftValueChanged();
		}

		/// <summary>
		/// Rebuilds the supply voltage and fault contact choices for the chosen softstarter family,
		/// then sets the order code. The combo handlers are detached while the lists fill and
		/// reattached in finally, even on an exception. That way SetOrderCodeAndTypeDesignation
		/// runs once, at the end.
		/// </summary>
		private void softStartersListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (softStartersListView.SelectedItems.Count != 1)
				return;

			// Each list item carries its family in Tag, set in FillSoftStarterListView.
			ISoftstarterFamily family = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;
			SoftStarterOutputProperties outputProperties = family.OutputProperties;

			faultContactComboBox.SelectedIndexChanged -= new EventHandler(faultContactComboBox_SelectedIndexChanged);
			supplyVoltageComboBox.SelectedIndexChanged -= new EventHandler(supplyVoltageComboBox_SelectedIndexChanged);

			try
			{
				supplyVoltageComboBox.Items.Clear();

				if (outputProperties.SupplyVoltages == null)
				{
					supplyVoltageComboBox.Visible = false;
					supplyVoltageLabel.Visible = false;
				}
				else
				{
					supplyVoltageComboBox.Visible = true;
					supplyVoltageLabel.Visible = true;

					supplyVoltageComboBox.Items.Clear();

					// With more than one voltage, a "none" entry comes first. Real choices then
					// start at index 1, which is why SetOrderCodeAndTypeDesignation needs an index
					// above 0.
					if (outputProperties.SupplyVoltages.Length > 1)
						supplyVoltageComboBox.Items.Add(MainFormTexts.ResultTab_SupplyVoltageNone);

					foreach (String voltage in outputProperties.SupplyVoltages)
						supplyVoltageComboBox.Items.Add(voltage);

					if (outputProperties.SupplyVoltages.Length > 0)
						supplyVoltageComboBox.SelectedIndex = 0;

					if (supplyVoltageComboBox.Items.Count > 1)
						supplyVoltageComboBox.Enabled = true;
					else
						supplyVoltageComboBox.Enabled = false;
				}

				faultContactComboBox.Items.Clear();

				if (outputProperties.FaultContacts == null)
				{
					faultContactComboBox.Visible = false;
					faultContactLabel.Visible = false;
				}
				else
				{
					faultContactComboBox.Visible = true;
					faultContactLabel.Visible = true;

					faultContactComboBox.Items.Clear();

					if (outputProperties.FaultContacts.Length > 1)
						faultContactComboBox.Items.Add(MainFormTexts.ResultTab_FaultContactNone);

					foreach (string fault in outputProperties.FaultContacts)
						faultContactComboBox.Items.Add(MainFormTexts.ResourceManager.GetString("ResultTab_FaultContact" + fault));

					// Selects the first entry, which is the "none" entry when there is a choice.
					faultContactComboBox.Text = faultContactComboBox.Items[0].ToString();

					if (outputProperties.FaultContacts.Length > 1)
						faultContactComboBox.Enabled = true;
					else
						faultContactComboBox.Enabled = false;
				}
			}
			finally
			{
				faultContactComboBox.SelectedIndexChanged += new EventHandler(faultContactComboBox_SelectedIndexChanged);
				supplyVoltageComboBox.SelectedIndexChanged += new EventHandler(supplyVoltageComboBox_SelectedIndexChanged);
			}

			SetOrderCodeAndTypeDesignation();
		}

		/// <summary>
		/// With the supply voltage combo disabled, the family's own code and designation are shown.
		/// Otherwise both are built from the two selections, and both selections must be past the
		/// "none" entry at index 0. Without that, the fields are blanked and the report is blocked.
		/// </summary>
		private void SetOrderCodeAndTypeDesignation()
		{
			if (softStartersListView.SelectedItems.Count != 1)
				return;

			ISoftstarterFamily family = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

			if (supplyVoltageComboBox.Enabled == false)
			{
				softStarterTypeDesignationTextBox.Text = family.GetTypeDesignation();
				softStarterOrderCodeTextBox.Text = family.GetOrderCode();

				if (supplyVoltageComboBox.SelectedIndex >= 0 &&
					(faultContactComboBox.Visible == false || faultContactComboBox.SelectedIndex >= 0))
				{
					createReportButton.Enabled = true;
				}

				createReportButton.Enabled = true;
				return;
			}
			else
			{
				if (supplyVoltageComboBox.SelectedIndex > 0 && faultContactComboBox.SelectedIndex > 0)
				{
					int supplyVoltageType = supplyVoltageComboBox.SelectedIndex;

					int faultContactType = faultContactComboBox.SelectedIndex;

					string orderCode = family.GetOrderCode();
					// The first 14 characters are kept; a shorter code throws. Fault contact 2
					// with supply voltage 1 appends "2", "00" and "1", giving 18 characters.
					orderCode = orderCode.Remove(14);
					orderCode += faultContactType.ToString();
					orderCode += "00";
					orderCode += supplyVoltageType.ToString();

					string typeDesignation = family.GetTypeDesignation();

					// The last character of the designation is replaced. Supply voltage 1 gives
					// "F" and any other gives "L"; fault contact 2 then appends "C".
					typeDesignation = typeDesignation.Remove(typeDesignation.Length - 1);

					if (supplyVoltageType == 1)
						typeDesignation += "F";
					else
						typeDesignation += "L";

					if (faultContactType == 2)
						typeDesignation += "C";

					softStarterOrderCodeTextBox.Text = orderCode;
					softStarterTypeDesignationTextBox.Text = typeDesignation;

					createReportButton.Enabled = true;
				}
				else
				{
					softStarterOrderCodeTextBox.Text = "";
					softStarterTypeDesignationTextBox.Text = "";
					createReportButton.Enabled = false;
				}
			}
		}

		private void createReportButton_Click(object sender, EventArgs e)
		{
			if (softStartersListView.SelectedItems.Count != 1)
				return;

			ISoftstarterFamily family = (ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag;

			DictionaryEntry selectedItem = (DictionaryEntry)languageComboBox.SelectedItem;
			string culture = selectedItem.Key.ToString();

			string loadType = ((DictionaryEntry)typeOfLoadComboBox.SelectedItem).Key.ToString();

			// The UI culture is switched to the saved report language only while the report is
			// built. finally restores the application language even when the report throws.
			try
			{
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.Default.ReportLanguage);

				ReportClass report = new ReportClass(family, motors, loads, supplyVoltageComboBox.Text,
					culture, softStarterTypeDesignationTextBox.Text, softStarterOrderCodeTextBox.Text, loadType);

				report.ShowReport();
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.Default.ApplicationLanguage);
			}
		}

		private void maxAmbientTemperatureTextBox_Leave(object sender, EventArgs e)
		{
			// A missing or non-numeric value and any value outside -25 to 60 get a warning and the
			// default 40.
			if (ProjectClass.AmbientTemperature != null)
				if (ProjectClass.AmbientTemperature.Value >= -25 && ProjectClass.AmbientTemperature.Value <= 60)
					return;

			MessageBox.Show(MainFormTexts.InputTab_ValidAmbTempValuesMinus25toPlus60);
			maxAmbientTemperatureTextBox.Text = "40";
		}

		private void maxAltitudeTextBox_Leave(object sender, EventArgs e)
		{
			// A missing or non-numeric value and any value outside -1000 to 4000 get a warning and
			// the default 1000.
			if (ProjectClass.MaxAltitude != null)
				if (ProjectClass.MaxAltitude.Value >= -1000 && ProjectClass.MaxAltitude.Value <= 4000)
					return;

			MessageBox.Show(MainFormTexts.InputTab_ValidAltitudeValuesMinus1000toPlus4000);
			maxAltitudeTextBox.Text = "1000";
		}

		private void changeLanguageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeLanguageForm changeLanguageForm = new ChangeLanguageForm();
			DialogResult result = changeLanguageForm.ShowDialog();
			if (result == DialogResult.OK)
			{
				// The form closes with Retry, against Abort from Exit, so whoever shows the form
				// can tell a language change from an exit.
				DialogResult = DialogResult.Retry;
				Close();
			}

		}

		/// <summary>
		/// Undoes the derating done in PrepareResultTabPage, using the inputs as they are now.
		/// Nothing happens when the motor would not start.
		/// </summary>
		private void InversePrepareResultTabPage()
		{
			if (MotorWillStart() == false)
				return;

			using (ShowHourglass hourGlass = new ShowHourglass())
			{
				FillInputProperties();
				softStartersData.InverseDerateSoftStartersCurrent(inputProperties);
			}
		}

		/// <summary>
		/// With a motor that starts, derates the softstarter currents for this project, searches
		/// for suitable ones and fills the list. Otherwise every result group is disabled and a
		/// warning shown. Apply starts disabled, because the list has just been built.
		/// </summary>
		private void PrepareResultTabPage()
		{
			byPassContactorCheckBox.Focus();
			applyButton.Enabled = false;

			if (MotorWillStart() == true)
			{
				using (ShowHourglass hourGlass = new ShowHourglass())
				{
					softStartersListView.Items.Clear();
					resultInputGroupBox.Enabled = true;

					// Repaints now, so the cleared list shows while the long search runs under the
					// hourglass.
					this.Refresh();

					FillInputProperties();
					softStartersData.DerateSoftStartersCurrent(inputProperties);
					// Set right after derating, so the next tab change undoes it.
					resultTabPrepared = true;

					softStartersData.Find(inputProperties);
					FillSoftStarterListView();

					suitableSoftstartersgroupBox.Enabled = true;
					selectAttributesGroupBox.Enabled = true;
					selectedSoftstarterGroupBox.Enabled = true;
					reportGroupBox.Enabled = true;
				}
			}
			else
			{
				resultInputGroupBox.Enabled = false;
				suitableSoftstartersgroupBox.Enabled = false;
				selectAttributesGroupBox.Enabled = false;
				selectedSoftstarterGroupBox.Enabled = false;
				reportGroupBox.Enabled = false;

				MessageBox.Show(MainFormTexts.ResultTab_MotorWillNotStartWarning);
			}
		}

		/// <summary>
		/// Lists each available language as culture name and display text. The entry matching the
		/// saved report language is selected, or the first entry when none matches. Selecting fires
		/// ChangeReportLanguage, so the fallback entry becomes the saved setting.
		/// </summary>
		private void FillReportLanguageComboBox()
		{
			List<CultureInfo> languageList = LanguageClass.GetAvailableLanguages();

			languageComboBox.DisplayMember = "Value";
			languageComboBox.ValueMember = "Key";

			languageComboBox.Items.Clear();
			foreach (CultureInfo culture in languageList)
			{
				if (culture.Name == string.Empty)
				{
					// The culture with an empty name stands for the default language and gets its
					// display name from the texts.
					languageComboBox.Items.Add(new DictionaryEntry(culture.Name, ChangeLanguageFormTexts.DefaultLanguageName));
				}
				else
					languageComboBox.Items.Add(new DictionaryEntry(culture.Name, culture.NativeName + " - " + culture.EnglishName));

				if (culture.Name == Settings.Default.ReportLanguage)
					languageComboBox.SelectedIndex = languageComboBox.Items.Count - 1;
			}

			if (languageComboBox.Items.Count > 0 && languageComboBox.SelectedIndex < 0)
				languageComboBox.SelectedIndex = 0;
		}

		private void FillSoftStarterListView()
		{
			softStartersListView.Items.Clear();

			foreach (ISoftstarterFamily family in softStartersData.FamilyList)
			{
				// A family without a designation gets the "not available" text written into its
				// own properties, not just into the list.
				if (string.IsNullOrEmpty(family.OutputProperties.TypeDesignation))
					family.OutputProperties.TypeDesignation = MainFormTexts.ResultTab_SoftstarterNotAvailable;

				string olClass = family.OutputProperties.OLClass;
				
				if (olClass == "N/A")
					olClass = SoftStarterTexts.OLClassNotApplicable;

				ListViewItem item = new ListViewItem(new string[]{
					family.OutputProperties.CalculationMethod,
					family.OutputProperties.TypeDesignation,
					family.OutputProperties.RatedCurrent.ToString("0.0"),
					family.OutputProperties.MaxVoltage.ToString("0"),
					family.OutputProperties.NumberOfStarts.ToString(),
					olClass});
				item.Tag = family;

				softStartersListView.Items.Add(item);
			}
		}

		/// <summary>
		/// Copies the motor, project and result tab values into inputProperties. ProjectClass's
		/// starting current, starting time, ambient temperature, altitude and voltage must all be
		/// set.
		/// </summary>
		private void FillInputProperties()
		{
			int numberOfStarts = -1;
			// -1 means no limit on starts. A checked box with text that does not parse gives 0,
			// through TryParse.
			if (startsPerHourCheckBox.Checked)
				Int32.TryParse(startsPerHourTextBox.Text, out numberOfStarts);
			else
				numberOfStarts = -1;

			double intPerHourOnFactor = 0.5;
			if (intermittencecFactorCheckBox.Checked)
			{
				// A percentage becomes a fraction: 30 gives 0.3. An unchecked box or text that
				// does not parse gives 0.5.
				if (double.TryParse(onTextBox.Text, out intPerHourOnFactor))
					intPerHourOnFactor = intPerHourOnFactor / 100;
				else
					intPerHourOnFactor = 0.5;
			}

			inputProperties.RatedCurrent = motors.SelectedMotor.MotorData.RtdIn400;
			inputProperties.RelativeStartingCurrent = ProjectClass.RelativeStartingCurrent.Value;
			inputProperties.StartTime = ProjectClass.StartingTime.Value;
			inputProperties.NumberOfStarts = numberOfStarts;
			inputProperties.OnFactor = intPerHourOnFactor;
			inputProperties.AmbientTemperature = ProjectClass.AmbientTemperature.Value;
			inputProperties.Altitude = ProjectClass.MaxAltitude.Value;
			inputProperties.MainVoltage = ProjectClass.MainVoltage.Value;

			inputProperties.ByPassContactor = byPassContactorCheckBox.Checked;
			inputProperties.ByPassOptimized = optimizedSoftStarterCheckBox.Checked;
		}

		/// <summary>
		/// Only Find runs again with the current inputs; the derating done on entering the tab is
		/// kept.
		/// </summary>
		private void applyButton_Click(object sender, EventArgs e)
		{
			using (ShowHourglass hourGlass = new ShowHourglass())
			{
			 	softStartersListView.Items.Clear();

				this.Refresh();

				FillInputProperties();
				softStartersData.Find(inputProperties);
				FillSoftStarterListView();

				applyButton.Enabled = false;
			}
		}

		private void startsPerHourCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (startsPerHourCheckBox.Checked)
				startsPerHourTextBox.ReadOnly = false;
			else
				startsPerHourTextBox.ReadOnly = true;

			// Cleared both ways. A checked box starts empty, and an unchecked box holds nothing
			// that FillInputProperties reads.
			startsPerHourTextBox.Text = string.Empty;
			EnableApplyDisableReportButton();
		}

		private void intermittencecFactorCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			if (intermittencecFactorCheckBox.Checked)
				onTextBox.ReadOnly = false;
			else
			{
				// Unchecking restores 50 and fires UpdateOnOffFactor, so the off factor also
				// returns to 50.
				onTextBox.Text = 50.ToString();
				onTextBox.ReadOnly = true;
			}
			EnableApplyDisableReportButton();
		}

		private void onTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateOnOffFactor();
		}

		/// <summary>
		/// Only the upper cap of 120 is checked; SelectAll lets the next keystroke replace it.
		/// </summary>
		private void startsPerHourTextBox_TextChanged(object sender, EventArgs e)
		{
			int numberOfStarts;

			// Text that does not parse returns without offering Apply.
			if (!Int32.TryParse(startsPerHourTextBox.Text, out numberOfStarts))
				return;

			if (numberOfStarts > 120)
			{
				MessageBox.Show(MainFormTexts.ResultTab_NumberOfStartsTooHighWarning);

				// Writing the capped text runs this handler again with 120, which is accepted.
				startsPerHourTextBox.Text = "120";
				startsPerHourTextBox.SelectAll();
			}

			EnableApplyDisableReportButton();
		}

		private void byPassContactorCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			EnableApplyDisableReportButton();
		}

		private void aboutBelveVikToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty family list is reloaded before the about box shows the data counts.
			if (softStartersData.FamilyList.Count == 0)
			{
				FillInputProperties();
				softStartersData.Load();
			}

			AboutBoxForm aboutForm = new AboutBoxForm(motors, loads, softStartersData);
			aboutForm.ShowDialog(this);
		}

		private void supplyVoltageComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetOrderCodeAndTypeDesignation();
		}

		private void faultContactComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetOrderCodeAndTypeDesignation();
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveProjectAs();
		}
		
		private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.Filter = "Belvevik3 Project|*.ppx";

			DialogResult result = openFileDialog.ShowDialog();

			if (result == DialogResult.Cancel)
				return;

			// LoadProject ignores a missing file and resets the form before reading.
			LoadProject(openFileDialog.FileName);
		}
	
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Abort;
			Close();
		}

		/// <summary>
		/// Switching to the input tab first runs the inverse derating when a result was prepared.
		/// The name is cleared after InitProject, so Save asks for a new one.
		/// </summary>
		private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			mainTabControl.SelectedTab = inputTabPage;
			InitProject();
			workingProjectFileName = string.Empty;
		}

		private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ChangeReportLanguage();
		}

		private void softStartersListView_DoubleClick(object sender, EventArgs e)
		{
			if (softStartersListView.SelectedItems.Count != 1)
				return;

			// Opens the history of the double-clicked family; Tag holds the family object.
			List<string> familyHistory = ((ISoftstarterFamily)softStartersListView.SelectedItems[0].Tag).GetHistoryData();

			HistoryForm historyForm = new HistoryForm(familyHistory);
			historyForm.ShowDialog();
		}

		private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, HelpProvider.HelpNamespace);
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, HelpProvider.HelpNamespace);
		}

		/// <summary>
		/// Under Mono the HelpProvider answers F1 with a tool tip only, so F1 opens the help file
		/// here, as the HelpProvider does on Windows.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData != Keys.F1)
				return base.ProcessCmdKey(ref msg, keyData);

			Help.ShowHelp(this, HelpProvider.HelpNamespace);
			return true;
		}

		/// <summary>
		/// The result tab goes back to the calculation tab. Setting SelectedTab goes through
		/// Selecting like a click on a tab.
		/// </summary>
		private void previousButton_Click(object sender, EventArgs e)
		{
			if (mainTabControl.SelectedTab == inputTabPage)
				return;
			else if (mainTabControl.SelectedTab == calcTabPage)
				mainTabControl.SelectedTab = inputTabPage;
			else
				mainTabControl.SelectedTab = calcTabPage;
		}

		/// <summary>
		/// Each step forward passes ChangeTabValidation through Selecting, so a failed check leaves
		/// the current tab shown.
		/// </summary>
		private void nextButton_Click(object sender, EventArgs e)
		{
			if (mainTabControl.SelectedTab == inputTabPage)
				mainTabControl.SelectedTab = calcTabPage;
			else if (mainTabControl.SelectedTab == calcTabPage)
				mainTabControl.SelectedTab = resultTabPage;
		}

		/// <summary>
		/// LoadProject and Save As set the name and New project clears it, so Save asks for a name
		/// until a project has been opened or saved.
		/// </summary>
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (workingProjectFileName == string.Empty)
				SaveProjectAs();
			else
				SaveProject(workingProjectFileName);
		}

		private void relativeCurrentTextBox_Leave(object sender, EventArgs e)
		{
			// Focus comes before the text. relativeCurrentTextBox_TextChanged then sees the box
			// focused and recalculates with 4, and the user stays in the box.
			if (relativeCurrentTextBox.Text == string.Empty)
			{
				relativeCurrentTextBox.Focus();
				relativeCurrentTextBox.Text = "4";
			}
		}

		#endregion
	}
}

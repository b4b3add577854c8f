/*
 * Dialog for naming and editing a load curve. The panel paints loadCurve, the property grid edits
 * it through a CurvePropertyClass built on loads and loadCurve, and four buttons show thumbnails
 * of the first four load type curves. Choosing a template looks it up with loads.FindLoad and
 * refreshes the grid. OK copies the name and the grid's curve values into loads.UserEditedLoad and
 * UserEditedTypeCurve and returns DialogResult.OK. Cancel only sets DialogResult.Cancel and
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BelveVik.Graphics;
using BelveVik.PropertyGridProperties;

namespace BelveVik.Load
{
	/// <summary>
	/// Summary description for LoadCurveEditClass.
	/// </summary>
	
	public class LoadCurveEditClass : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private Label percent50Label;
		private Label percent100Label;
		private GroupBox LoadTypeCurvesGroupBox;
		private Button curve4Button;
		private Button curve3Button;
		private Button curve2Button;
		private Button curve1Button;
		private Label loadTorqueLabel;
		private Label motorSpeedLabel;
		private Panel loadCurvePanel;
		private Label nameLabel;
		private TextBox nameTextBox;
		private PropertyGrid curveValuesPropertyGrid;
		private Button cancelButton;
		private Button okButton;
		private System.Windows.Forms.ToolTip toolTip1;
		
		/// <summary>
		/// One thumbnail curve per template button; the array index equals the load type curve
		/// index that the matching button passes to TypeOfLoadValueChanged.
		/// </summary>
		private BelveVik.Graphics.LoadCurveClass[] loadTemplateCurves = new BelveVik.Graphics.LoadCurveClass[4];		
		private MotorClass motors;
		private LoadClass loads;
		private LoadCurveClass loadCurve;
		
		private CurvePropertyClass curveProperties;
		
		#region dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion dispose
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Wires each template button's Click, the panel's Paint, OK, Cancel and Activated to the
		/// handlers below; cancelButton is also the form's CancelButton, so Escape acts like it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadCurveEditClass));
			this.percent50Label = new System.Windows.Forms.Label();
			this.percent100Label = new System.Windows.Forms.Label();
			this.LoadTypeCurvesGroupBox = new System.Windows.Forms.GroupBox();
			this.curve4Button = new System.Windows.Forms.Button();
			this.curve3Button = new System.Windows.Forms.Button();
			this.curve2Button = new System.Windows.Forms.Button();
			this.curve1Button = new System.Windows.Forms.Button();
			this.loadTorqueLabel = new System.Windows.Forms.Label();
			this.motorSpeedLabel = new System.Windows.Forms.Label();
			this.loadCurvePanel = new System.Windows.Forms.Panel();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.curveValuesPropertyGrid = new System.Windows.Forms.PropertyGrid();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.LoadTypeCurvesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// percent50Label
			// 
			resources.ApplyResources(this.percent50Label, "percent50Label");
			this.percent50Label.Name = "percent50Label";
			// 
			// percent100Label
			// 
			resources.ApplyResources(this.percent100Label, "percent100Label");
			this.percent100Label.Name = "percent100Label";
			// 
			// LoadTypeCurvesGroupBox
			// 
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve4Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve3Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve2Button);
			this.LoadTypeCurvesGroupBox.Controls.Add(this.curve1Button);
			resources.ApplyResources(this.LoadTypeCurvesGroupBox, "LoadTypeCurvesGroupBox");
			this.LoadTypeCurvesGroupBox.Name = "LoadTypeCurvesGroupBox";
			this.LoadTypeCurvesGroupBox.TabStop = false;
			// 
			// curve4Button
			// 
			resources.ApplyResources(this.curve4Button, "curve4Button");
			this.curve4Button.Name = "curve4Button";
			this.curve4Button.UseVisualStyleBackColor = true;
			this.curve4Button.Click += new System.EventHandler(this.curve4Button_Click);
			// 
			// curve3Button
			// 
			resources.ApplyResources(this.curve3Button, "curve3Button");
			this.curve3Button.Name = "curve3Button";
			this.curve3Button.UseVisualStyleBackColor = true;
			this.curve3Button.Click += new System.EventHandler(this.curve3Button_Click);
			// 
			// curve2Button
			// 
			resources.ApplyResources(this.curve2Button, "curve2Button");
			this.curve2Button.Name = "curve2Button";
			this.curve2Button.UseVisualStyleBackColor = true;
			this.curve2Button.Click += new System.EventHandler(this.curve2Button_Click);
			// 
			// curve1Button
			// 
			resources.ApplyResources(this.curve1Button, "curve1Button");
			this.curve1Button.Name = "curve1Button";
			this.curve1Button.UseVisualStyleBackColor = true;
			this.curve1Button.Click += new System.EventHandler(this.curve1Button_Click);
			// 
			// loadTorqueLabel
			// 
			resources.ApplyResources(this.loadTorqueLabel, "loadTorqueLabel");
			this.loadTorqueLabel.Name = "loadTorqueLabel";
			// 
			// motorSpeedLabel
			// 
			resources.ApplyResources(this.motorSpeedLabel, "motorSpeedLabel");
			this.motorSpeedLabel.Name = "motorSpeedLabel";
			// 
			// loadCurvePanel
			// 
			resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
			this.loadCurvePanel.Name = "loadCurvePanel";
			this.loadCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.loadCurvePanel_Paint);
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// 
			// curveValuesPropertyGrid
			// 
			resources.ApplyResources(this.curveValuesPropertyGrid, "curveValuesPropertyGrid");
			this.curveValuesPropertyGrid.Name = "curveValuesPropertyGrid";
			this.curveValuesPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.curveValuesPropertyGrid.ToolbarVisible = false;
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
			// LoadCurveEditClass
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.percent50Label);
			this.Controls.Add(this.loadCurvePanel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.curveValuesPropertyGrid);
			this.Controls.Add(this.percent100Label);
			this.Controls.Add(this.loadTorqueLabel);
			this.Controls.Add(this.motorSpeedLabel);
			this.Controls.Add(this.LoadTypeCurvesGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadCurveEditClass";
			this.Activated += new System.EventHandler(this.LoadCurveEditClass_Activated);
			this.LoadTypeCurvesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region constructor
		/// <summary>
		/// InitializeComponent has to run before Init, which wraps the panel and buttons in
		/// LoadCurveClass instances and reads nameTextBox.
		/// </summary>
		public LoadCurveEditClass(MotorClass motors, LoadClass loads, int typeOfLoadIndex )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Icon = BelveVik.Properties.Resources.BelveVikIcon;

			this.motors = motors;
			this.loads = loads;
			
			Init(typeOfLoadIndex);
		}
		private void Init(int typeOfLoadIndex)
		{
		    // Created before CurvePropertyClass because that class receives it, so the grid edits
		    // the same curve the panel paints.
		    loadCurve = new BelveVik.Graphics.LoadCurveClass(loadCurvePanel);
			
			curveProperties = new CurvePropertyClass(loads, loadCurve);
			curveValuesPropertyGrid.SelectedObject = curveProperties;
		    
			if (loads.SelectedLoad != null)
			    nameTextBox.Text = loads.SelectedLoad.LoadData.Name;
			else
			    nameTextBox.Text = BelveVik.ResourceFiles.LoadDataForm.LoadDataFormTexts.LoadName_UserCreatedLoad;
			
			loadTemplateCurves[0] = new BelveVik.Graphics.LoadCurveClass(curve1Button);
			loadTemplateCurves[1] = new BelveVik.Graphics.LoadCurveClass(curve2Button);
			loadTemplateCurves[2] = new BelveVik.Graphics.LoadCurveClass(curve3Button);
			loadTemplateCurves[3] = new BelveVik.Graphics.LoadCurveClass(curve4Button);
			
			for (int loadTypeIndex=0; loadTypeIndex < loadTemplateCurves.Length; loadTypeIndex++)
			{
				Points Curve = loads.GetLoadTypeCurvePoints(loadTypeIndex);
				// Each thumbnail gets the hundred-percent line and then curve i from loads, so
				// button i always shows load type curve i.
				loadTemplateCurves[loadTypeIndex].DefineHundredPercentLine();
				loadTemplateCurves[loadTypeIndex].DefineLoadCurve(Curve, 100);
			}
			
			curve1Button.Image = loadTemplateCurves[0].PaintImage(true);
			curve2Button.Image = loadTemplateCurves[1].PaintImage(true);
			curve3Button.Image = loadTemplateCurves[2].PaintImage(true);
			curve4Button.Image = loadTemplateCurves[3].PaintImage(true);
			
			// With no selected load, template 0 is applied; a selected load other than
			// UserEditedLoad applies its own curve index. When the selection is UserEditedLoad no
			// template is applied, so the grid keeps the values CurvePropertyClass started with.
			if (loads.SelectedLoad == null)
				TypeOfLoadValueChanged(0);
			else if (!loads.SelectedLoad.Equals(loads.UserEditedLoad))
				TypeOfLoadValueChanged(loads.SelectedLoad.LoadData.LoadCurveIndex);
			
			nameTextBox.Focus();
			nameTextBox.SelectAll();
		}
		/// <summary>
		/// curveProperties.Update runs after FindLoad and before Refresh, so the grid shows values
		/// for the curve just looked up.
		/// </summary>
		private void TypeOfLoadValueChanged(int curveIndex)
		{
			loads.FindLoad(curveIndex);
			curveProperties.Update();
			curveValuesPropertyGrid.Refresh();
			nameTextBox.Focus();
			nameTextBox.SelectAll();
		}
		#endregion constructor
		
		#region events
		/// <summary>
		/// The name is reset on every click, but the curve only changes when
		/// ProjectClass.IsAllValuesDefined is true; otherwise the old curve stays under the new
		/// name.
		/// </summary>
		private void curve1Button_Click(object sender, EventArgs e)
		{
			nameTextBox.Text = BelveVik.ResourceFiles.LoadDataForm.LoadDataFormTexts.LoadName_UserCreatedLoad;
			if (ProjectClass.IsAllValuesDefined)
				TypeOfLoadValueChanged(0);
		}
		private void curve2Button_Click(object sender, EventArgs e)
		{
			nameTextBox.Text = BelveVik.ResourceFiles.LoadDataForm.LoadDataFormTexts.LoadName_UserCreatedLoad;
			if (ProjectClass.IsAllValuesDefined)
				TypeOfLoadValueChanged(1);
		}
		private void curve3Button_Click(object sender, EventArgs e)
		{
			nameTextBox.Text = BelveVik.ResourceFiles.LoadDataForm.LoadDataFormTexts.LoadName_UserCreatedLoad;
			if (ProjectClass.IsAllValuesDefined)
				TypeOfLoadValueChanged(2);
		}
		private void curve4Button_Click(object sender, EventArgs e)
		{
			nameTextBox.Text = BelveVik.ResourceFiles.LoadDataForm.LoadDataFormTexts.LoadName_UserCreatedLoad;
			if (ProjectClass.IsAllValuesDefined)
				TypeOfLoadValueChanged(3);
		}
		private void okButton_Click(object sender, EventArgs e)
		{
			loads.UserEditedLoad.LoadData.Name = nameTextBox.Text;
			loads.UserEditedTypeCurve = curveProperties.GetCurveValues();
			// -1 lies outside the template indices 0 to 3 used by the buttons, so the saved load
			// does not refer to a template curve.
			loads.UserEditedLoad.LoadData.LoadCurveIndex = -1;
			DialogResult = DialogResult.OK;	
			Close();
		}
		private void loadCurvePanel_Paint(object sender, PaintEventArgs e)
		{
			loadCurve.Paint( e.Graphics, true );
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		/// <summary>
		/// Re-selects the name whenever the dialog regains focus, so typing replaces it.
		/// </summary>
		private void LoadCurveEditClass_Activated(object sender, EventArgs e)
		{
			nameTextBox.Focus();
			nameTextBox.SelectAll();
		}
		#endregion events
	}
}

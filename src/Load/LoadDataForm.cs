using System;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.Graphics;
using BelveVik.PropertyGridProperties;
using BelveVik.Properties;


namespace BelveVik.Load
{
	public partial class LoadDataForm : Form
	{
        private BelveVik.Graphics.LoadCurveClass[] loadTemplateCurves = new BelveVik.Graphics.LoadCurveClass[4];
        private MotorClass motors = null;
        private LoadClass loads;
        private int typeOfLoadIndex;
        private LoadCurveClass loadCurve;
        private LoadTypeCurveType userDefinedCurveSave;
        private LoadDataFormPropertyClass loadProperties;
		
        /// <summary>
        /// InitializeComponent must run before Init, because Init writes to the controls.
        /// motors.SelectedMotor must be set, because Init dereferences it.
        /// </summary>
        public LoadDataForm(MotorClass motors, LoadClass loads, int typeOfLoadIndex)
        {
            InitializeComponent();
            this.Icon = Resources.BelveVikIcon;

            this.motors = motors;
            this.loads = loads;
            this.typeOfLoadIndex = typeOfLoadIndex;

            Init(typeOfLoadIndex);
            
        }




        /// <summary>
        /// Method that initializes this form
        /// </summary>
        /// <param name="typeOfLoadIndex">Type of load index used to display load load type curve</param>
        private void Init(int typeOfLoadIndex)
        {
            // loadProperties must exist before the text boxes are filled. Setting their Text
            // raises the TextChanged handlers, which write into loadProperties.
            loadProperties = new LoadDataFormPropertyClass();

            this.loadProperties.MomentOfInertiaJrot = this.motors.SelectedMotor.MotorData.Jrot;
            this.loadProperties.MotorSpeed = this.motors.SelectedMotor.MotorData.RtdSpeed400;

            this.loadProperties.MomentOfInertiaLoadShaft = ProjectClass.LoadShaft.Value;

            if (loads.SelectedLoad != null)
            {
                this.loadProperties.LoadSpeed = loads.SelectedLoad.LoadShaftSpeed;
                this.speedLoadShaftTextBox.Text = loads.SelectedLoad.LoadShaftSpeed.ToString();
            }
            else
            {
                this.loadProperties.LoadSpeed = 1460;
                this.speedLoadShaftTextBox.Text = 1460.ToString();

            }
            // Appends to the label text loaded from resources, so this must run only once per
            // form.
            this.motorSpeedLabel.Text += this.motors.SelectedMotor.MotorData.RtdSpeed400.ToString("0");
            this.motorTextLabel.Text = this.motors.SelectedMotor.MotorData.Jrot.ToString("0.000");
            this.loadTextLabel.Text = this.loadProperties.MomentOfInertiaMotorShaft.ToString();
            this.totalTextLabel.Text = this.loadProperties.MomentOfInertiaTotalShaft.ToString();
            this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;
            // When this changes the text, the handler parses it back, so the text keeps every
            // decimal that MomentOfInertiaLoadShaft shows.
            this.loadShaftTextBox.Text = this.loadProperties.MomentOfInertiaLoadShaft.ToString();

            this.loadDataPropertyGrid.SelectedObject = this.loadProperties; 

            this.loadCurve = new BelveVik.Graphics.LoadCurveClass(this.loadCurvePanel);

            if (loads.SelectedLoad != null)
            {
                this.loadCurve.DefineLoadCurve(loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex),  100);
            }
        }



        /// <summary>
        /// Method that draws the load curve
        /// </summary>
        private void loadCurvePanel_Paint(object sender, PaintEventArgs e)
        {
            loadCurve.Paint(e.Graphics, true);            
        }





        /// <summary>
        /// Method that handles the 'cancelButton' click event
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Restores the curve snapshot taken before the editor was first opened. If there is no
            // snapshot, nothing is restored. The selected and user-edited load that the editor
            // replaced are put back by the caller, MainForm.editLoadButton_Click.
            if (this.userDefinedCurveSave != null)
            {
                loads.UserEditedTypeCurve = (LoadTypeCurveType)this.userDefinedCurveSave.Clone();
            }

            this.Close();
        }
        




        /// <summary>
        /// Mehtod that handles the 'okButton' click event
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Without a selected load, OK behaves like Cancel and the edits are discarded.
            if (loads.SelectedLoad == null)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            
                loads.SelectedLoad.LoadShaftSpeed = loadProperties.LoadSpeed;

             // Stores the ratio of load-shaft inertia to motor Jrot. Example: 0.5 / 0.25 = 2.
             loads.SelectedLoad.LoadData.MomentOfInertiaTransformedToMotorShaft = this.loadProperties.MomentOfInertiaLoadShaft / this.motors.SelectedMotor.MotorData.Jrot;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }





        /// <summary>
        /// Method that handles the 'editButton' click event
        /// </summary>
        private void editButton_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before the editor first opens, so that Cancel on this form can
            // undo all that the editor saved since.
            if (loads.UserEditedTypeCurve != null)
            {
                this.userDefinedCurveSave = this.userDefinedCurveSave ?? (LoadTypeCurveType)loads.UserEditedTypeCurve.Clone();
            }
            else
            {
                this.userDefinedCurveSave = null;
            }
            
            LoadCurveEditClass form = new LoadCurveEditClass(motors, loads, typeOfLoadIndex);
            DialogResult result = form.ShowDialog(this);
            
            if(result == DialogResult.Cancel)
            {
                // The editor was cancelled; the snapshot is kept, so a later Cancel here still
                // undoes what the editor saved before. The loads it replaced are put back only
                // when this form is cancelled too.
                return;
            }

            // This requires SelectedLoad to be non-null after the editor closes with a result
            // other than Cancel.
            loadCurve.DefineLoadCurve(loads.GetLoadTypeCurvePoints(loads.SelectedLoad.LoadData.LoadCurveIndex), 100);
            loads.RefreshTypeOfLoadDataSource();
            
        }






        /// <summary>
        /// Method that handles the 'loadShaftTextBox.TextChanged' event
        /// </summary>
        private void loadShaftTextBox_TextChanged(object sender, EventArgs e)
        {
            double newMomentOfInertia;
            // Text that does not parse in the current culture leaves the previous value and the
            // labels unchanged.
            if (double.TryParse(this.loadShaftTextBox.Text, out newMomentOfInertia))
            {
                this.loadProperties.MomentOfInertiaLoadShaft = newMomentOfInertia;
                this.loadTextLabel.Text = this.loadProperties.MomentOfInertiaMotorShaft.ToString();
                this.totalTextLabel.Text = this.loadProperties.MomentOfInertiaTotalShaft.ToString();
                this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;
            }
        }

        /// <summary>
        /// Method that handles the 'speedLoadShaftTextBox.TextChanged' event
        /// </summary>
        private void speedLoadShaftTextBox_TextChanged(object sender, EventArgs e)
        {
           
            int newSpeed;
            if (int.TryParse(this.speedLoadShaftTextBox.Text, out newSpeed))
            {
                this.loadProperties.LoadSpeed =  newSpeed;
                this.loadTextLabel.Text = this.loadProperties.MomentOfInertiaMotorShaft.ToString();
                this.totalTextLabel.Text = this.loadProperties.MomentOfInertiaTotalShaft.ToString();
                this.gearRatioTextLabel.Text = this.loadProperties.GearRatio;

            }
        }

        
        /// <summary>
        /// Method that handles the 'Activated' event
        /// </summary>
        private void LoadDataForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so returning to the form selects the inertia text again.
            this.loadShaftTextBox.Focus();
            this.loadShaftTextBox.SelectAll();
        }

        
    }
}

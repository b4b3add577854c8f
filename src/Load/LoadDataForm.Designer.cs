namespace BelveVik.Load
{
    partial class LoadDataForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadDataForm));
            this.loadDataPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.motorLoadPictureBox = new System.Windows.Forms.PictureBox();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.loadDataGroupBox = new System.Windows.Forms.GroupBox();
            this.loadCurveGroupBox = new System.Windows.Forms.GroupBox();
            this.editButton = new System.Windows.Forms.Button();
            this.loadCurvePanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.totalTextLabel = new System.Windows.Forms.Label();
            this.loadTextLabel = new System.Windows.Forms.Label();
            this.motorTextLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.loadLabel = new System.Windows.Forms.Label();
            this.motorLabel = new System.Windows.Forms.Label();
            this.gearRatioLabel = new System.Windows.Forms.Label();
            this.gearRatioTextLabel = new System.Windows.Forms.Label();
            this.inputDataGroupBox = new System.Windows.Forms.GroupBox();
            this.speedLoadShaftTextBox = new System.Windows.Forms.TextBox();
            this.loadShaftTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.motorSpeedLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.motorLoadPictureBox)).BeginInit();
            this.loadDataGroupBox.SuspendLayout();
            this.loadCurveGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.inputDataGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // loadDataPropertyGrid
            //
            resources.ApplyResources(this.loadDataPropertyGrid, "loadDataPropertyGrid");
            this.loadDataPropertyGrid.Name = "loadDataPropertyGrid";
            this.loadDataPropertyGrid.ToolbarVisible = false;
            //
            // motorLoadPictureBox
            //
            this.motorLoadPictureBox.Image = global::BelveVik.Properties.Resources.MotorAndLoadPicture;
            resources.ApplyResources(this.motorLoadPictureBox, "motorLoadPictureBox");
            this.motorLoadPictureBox.Name = "motorLoadPictureBox";
            this.motorLoadPictureBox.TabStop = false;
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
            // loadDataGroupBox
            //
            this.loadDataGroupBox.Controls.Add(this.loadDataPropertyGrid);
            resources.ApplyResources(this.loadDataGroupBox, "loadDataGroupBox");
            this.loadDataGroupBox.Name = "loadDataGroupBox";
            this.loadDataGroupBox.TabStop = false;
            //
            // loadCurveGroupBox
            //
            this.loadCurveGroupBox.Controls.Add(this.editButton);
            this.loadCurveGroupBox.Controls.Add(this.loadCurvePanel);
            resources.ApplyResources(this.loadCurveGroupBox, "loadCurveGroupBox");
            this.loadCurveGroupBox.Name = "loadCurveGroupBox";
            this.loadCurveGroupBox.TabStop = false;
            //
            // editButton
            //
            resources.ApplyResources(this.editButton, "editButton");
            this.editButton.Name = "editButton";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            //
            // loadCurvePanel
            //
            resources.ApplyResources(this.loadCurvePanel, "loadCurvePanel");
            this.loadCurvePanel.Name = "loadCurvePanel";
            this.loadCurvePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.loadCurvePanel_Paint);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.totalTextLabel);
            this.groupBox1.Controls.Add(this.loadTextLabel);
            this.groupBox1.Controls.Add(this.motorTextLabel);
            this.groupBox1.Controls.Add(this.totalLabel);
            this.groupBox1.Controls.Add(this.loadLabel);
            this.groupBox1.Controls.Add(this.motorLabel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            //
            // totalTextLabel
            //
            resources.ApplyResources(this.totalTextLabel, "totalTextLabel");
            this.totalTextLabel.Name = "totalTextLabel";
            //
            // loadTextLabel
            //
            resources.ApplyResources(this.loadTextLabel, "loadTextLabel");
            this.loadTextLabel.Name = "loadTextLabel";
            //
            // motorTextLabel
            //
            resources.ApplyResources(this.motorTextLabel, "motorTextLabel");
            this.motorTextLabel.Name = "motorTextLabel";
            //
            // totalLabel
            //
            resources.ApplyResources(this.totalLabel, "totalLabel");
            this.totalLabel.Name = "totalLabel";
            //
            // loadLabel
            //
            resources.ApplyResources(this.loadLabel, "loadLabel");
            this.loadLabel.Name = "loadLabel";
            //
            // motorLabel
            //
            resources.ApplyResources(this.motorLabel, "motorLabel");
            this.motorLabel.Name = "motorLabel";
            //
            // gearRatioLabel
            //
            resources.ApplyResources(this.gearRatioLabel, "gearRatioLabel");
            this.gearRatioLabel.Name = "gearRatioLabel";
            //
            // gearRatioTextLabel
            //
            resources.ApplyResources(this.gearRatioTextLabel, "gearRatioTextLabel");
            this.gearRatioTextLabel.Name = "gearRatioTextLabel";
            //
            // inputDataGroupBox
            //
            this.inputDataGroupBox.Controls.Add(this.speedLoadShaftTextBox);
            this.inputDataGroupBox.Controls.Add(this.loadShaftTextBox);
            this.inputDataGroupBox.Controls.Add(this.label1);
            this.inputDataGroupBox.Controls.Add(this.label2);
            resources.ApplyResources(this.inputDataGroupBox, "inputDataGroupBox");
            this.inputDataGroupBox.Name = "inputDataGroupBox";
            this.inputDataGroupBox.TabStop = false;
            //
            // speedLoadShaftTextBox
            //
            resources.ApplyResources(this.speedLoadShaftTextBox, "speedLoadShaftTextBox");
            this.speedLoadShaftTextBox.Name = "speedLoadShaftTextBox";
            this.speedLoadShaftTextBox.TextChanged += new System.EventHandler(this.speedLoadShaftTextBox_TextChanged);
            //
            // loadShaftTextBox
            //
            resources.ApplyResources(this.loadShaftTextBox, "loadShaftTextBox");
            this.loadShaftTextBox.Name = "loadShaftTextBox";
            this.loadShaftTextBox.TextChanged += new System.EventHandler(this.loadShaftTextBox_TextChanged);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            //
            // motorSpeedLabel
            //
            resources.ApplyResources(this.motorSpeedLabel, "motorSpeedLabel");
            this.motorSpeedLabel.Name = "motorSpeedLabel";
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // LoadDataForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.motorSpeedLabel);
            this.Controls.Add(this.inputDataGroupBox);
            this.Controls.Add(this.gearRatioTextLabel);
            this.Controls.Add(this.gearRatioLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.loadCurveGroupBox);
            this.Controls.Add(this.motorLoadPictureBox);
            this.Controls.Add(this.loadDataGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadDataForm";
            this.Activated += new System.EventHandler(this.LoadDataForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.motorLoadPictureBox)).EndInit();
            this.loadDataGroupBox.ResumeLayout(false);
            this.loadCurveGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.inputDataGroupBox.ResumeLayout(false);
            this.inputDataGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox motorLoadPictureBox;
        private System.Windows.Forms.PropertyGrid loadDataPropertyGrid;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox loadDataGroupBox;
        private System.Windows.Forms.GroupBox loadCurveGroupBox;
        private System.Windows.Forms.Panel loadCurvePanel;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label totalTextLabel;
        private System.Windows.Forms.Label loadTextLabel;
        private System.Windows.Forms.Label motorTextLabel;
        private System.Windows.Forms.Label totalLabel;
        private System.Windows.Forms.Label loadLabel;
        private System.Windows.Forms.Label motorLabel;
        private System.Windows.Forms.Label gearRatioLabel;
        private System.Windows.Forms.Label gearRatioTextLabel;
        private System.Windows.Forms.GroupBox inputDataGroupBox;
        private System.Windows.Forms.TextBox speedLoadShaftTextBox;
        private System.Windows.Forms.TextBox loadShaftTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label motorSpeedLabel;
        private System.Windows.Forms.Label label3;
    }
}

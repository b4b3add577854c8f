namespace BelveVik
{
    partial class MotorListForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorListForm));
            this.voltageTextBox = new System.Windows.Forms.TextBox();
            this.frequenceTextBox = new System.Windows.Forms.TextBox();
            this.noOfPolesTextBox = new System.Windows.Forms.TextBox();
            this.voltageLabel = new System.Windows.Forms.Label();
            this.frequenceLabel = new System.Windows.Forms.Label();
            this.noOfPolesLabel = new System.Windows.Forms.Label();
            this.motorsListView = new System.Windows.Forms.ListView();
            this.ratedPowerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typeDesignationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ratedSpeedColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.inColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tnColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // voltageTextBox
            // 
            resources.ApplyResources(this.voltageTextBox, "voltageTextBox");
            this.voltageTextBox.Name = "voltageTextBox";
            this.voltageTextBox.ReadOnly = true;
            this.voltageTextBox.TabStop = false;
            // 
            // frequenceTextBox
            // 
            resources.ApplyResources(this.frequenceTextBox, "frequenceTextBox");
            this.frequenceTextBox.Name = "frequenceTextBox";
            this.frequenceTextBox.ReadOnly = true;
            this.frequenceTextBox.TabStop = false;
            // 
            // noOfPolesTextBox
            // 
            resources.ApplyResources(this.noOfPolesTextBox, "noOfPolesTextBox");
            this.noOfPolesTextBox.Name = "noOfPolesTextBox";
            this.noOfPolesTextBox.ReadOnly = true;
            this.noOfPolesTextBox.TabStop = false;
            // 
            // voltageLabel
            // 
            resources.ApplyResources(this.voltageLabel, "voltageLabel");
            this.voltageLabel.Name = "voltageLabel";
            // 
            // frequenceLabel
            // 
            resources.ApplyResources(this.frequenceLabel, "frequenceLabel");
            this.frequenceLabel.Name = "frequenceLabel";
            // 
            // noOfPolesLabel
            // 
            resources.ApplyResources(this.noOfPolesLabel, "noOfPolesLabel");
            this.noOfPolesLabel.Name = "noOfPolesLabel";
            // 
            // motorsListView
            // 
            resources.ApplyResources(this.motorsListView, "motorsListView");
            this.motorsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ratedPowerColumnHeader,
            this.typeDesignationColumnHeader,
            this.ratedSpeedColumnHeader,
            this.inColumnHeader,
            this.tnColumnHeader});
            this.motorsListView.FullRowSelect = true;
            this.motorsListView.GridLines = true;
            this.motorsListView.HideSelection = false;
            this.motorsListView.MultiSelect = false;
            this.motorsListView.Name = "motorsListView";
            this.motorsListView.UseCompatibleStateImageBehavior = false;
            this.motorsListView.View = System.Windows.Forms.View.Details;
            this.motorsListView.DoubleClick += new System.EventHandler(this.motorsListView_DoubleClick);
            // 
            // ratedPowerColumnHeader
            // 
            resources.ApplyResources(this.ratedPowerColumnHeader, "ratedPowerColumnHeader");
            // 
            // typeDesignationColumnHeader
            // 
            resources.ApplyResources(this.typeDesignationColumnHeader, "typeDesignationColumnHeader");
            // 
            // ratedSpeedColumnHeader
            // 
            resources.ApplyResources(this.ratedSpeedColumnHeader, "ratedSpeedColumnHeader");
            // 
            // inColumnHeader
            // 
            resources.ApplyResources(this.inColumnHeader, "inColumnHeader");
            // 
            // tnColumnHeader
            // 
            resources.ApplyResources(this.tnColumnHeader, "tnColumnHeader");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // MotorListForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.motorsListView);
            this.Controls.Add(this.noOfPolesLabel);
            this.Controls.Add(this.frequenceLabel);
            this.Controls.Add(this.voltageLabel);
            this.Controls.Add(this.noOfPolesTextBox);
            this.Controls.Add(this.frequenceTextBox);
            this.Controls.Add(this.voltageTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "MotorListForm";
            this.Activated += new System.EventHandler(this.MotorListForm_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox voltageTextBox;
        private System.Windows.Forms.TextBox frequenceTextBox;
        private System.Windows.Forms.TextBox noOfPolesTextBox;
        private System.Windows.Forms.Label voltageLabel;
        private System.Windows.Forms.Label frequenceLabel;
        private System.Windows.Forms.Label noOfPolesLabel;
        private System.Windows.Forms.ListView motorsListView;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColumnHeader ratedPowerColumnHeader;
        private System.Windows.Forms.ColumnHeader typeDesignationColumnHeader;
        private System.Windows.Forms.ColumnHeader ratedSpeedColumnHeader;
        private System.Windows.Forms.ColumnHeader inColumnHeader;
        private System.Windows.Forms.ColumnHeader tnColumnHeader;
    }
}

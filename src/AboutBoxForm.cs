using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;


namespace BelveVik
{
    internal class AboutBoxForm : Form
    {
        /// <summary>
        /// Control fields are created in InitializeComponent; components is never assigned there,
        /// so Dispose skips it.
        /// </summary>
        private IContainer components;
        private PictureBox logoPictureBox;
        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private Label labelCompanyName;
        private TextBox textBoxDescription;
        private Button okButton;

        public AboutBoxForm(MotorClass motors, LoadClass loads, SoftStarterClass softStarters)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.BelveVikIcon;
            // The caption is the localized About text, a space and AssemblyTitle, built once when
            // the form is constructed.
            this.Text = String.Format(BelveVik.ResourceFiles.AboutBoxForm.AboutBoxFormTexts.About + " {0}", AssemblyTitle);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format(BelveVik.ResourceFiles.AboutBoxForm.AboutBoxFormTexts.Version + " {0}", AssemblyVersion);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = GetDescription(motors, loads, softStarters);
        }

        #region Private methods

        /// <summary>
        /// Builds lines separated by CRLF so the multi-line TextBox shows one entry per line.
        /// Family names and versions go into two lists that are always filled together, so index i
        /// in one matches index i in the other. For families named A, B, A in FamilyList, only the
        /// lines for A and B appear, in that order. A's version comes from the first A, and
        /// GetVersion is never called on a later duplicate.
        /// </summary>
        private string GetDescription(MotorClass motors, LoadClass loads, SoftStarterClass softStarters)
        {
            string description = BelveVik.ResourceFiles.AboutBoxForm.AboutBoxFormTexts.VersionMotor + " " + motors.MotorList.Version + "\r\n";

            List<string> familyNames = new List<string>();
            List<string> familyVersions = new List<string>();
            foreach (ISoftstarterFamily family in softStarters.FamilyList)
            {
                if (!familyNames.Contains(family.Name))
                {
                    familyNames.Add(family.Name);
                    familyVersions.Add(family.GetVersion());
                }
            }
            for (int i = 0; i < familyNames.Count; i++)
            {
                // VersionSoftstarter is used as a format string whose {0} takes the family name;
                // the version follows after a space.
                description += String.Format(BelveVik.ResourceFiles.AboutBoxForm.AboutBoxFormTexts.VersionSoftstarter, familyNames[i]) + " " +  familyVersions[i] + "\r\n";
            }
            return description;
        }

        #endregion

        #region Visdom

        #region Public properties

        /// <summary>
        /// Used for the window caption. The fallback drops the folder and the extension from the
        /// CodeBase location, so a location ending in Prog.exe yields Prog.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                // Hämta alla versionsattribut i programmet
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // Om det finns några versionsattribut
                if (attributes.Length > 0)
                {
                    // Välj det första
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // Om det är något versionsnamn som inte är tomt så returnera versionsnamnet
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // Om ingen applikationstitel finns, returnera text med filnamnet på programmet
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                // Hämta alla beskrivningsattribut i programmet
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // Om det inte finns någon attribut, returnera en tom sträng
                if (attributes.Length == 0)
                    return "";
                // Annars, returnera värdet för det första attributet
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                // Hämta alla produktattribut i programmet
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Om det inte finns någon attribut, returnera en tom sträng
                if (attributes.Length == 0)
                    return "";
                // Annars, returnera värdet för det första attributet
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                // Hämta alla upphovsrättsattribut i programmet
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                // Om det inte finns någon attribut, returnera en tom sträng
                if (attributes.Length == 0)
                    return "";
                // Annars, returnera värdet för det första attributet
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                // Hämta alla företagsattribut i programmet
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                // Om det inte finns några attribut, returnera en tom sträng
                if (attributes.Length == 0)
                    return "";
                // Annars, returnera värdet för det första attributet
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the container only when called through Dispose rather than from the finalizer,
        /// then always lets the base form release its own resources.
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
        /// Sizes, positions and texts come from the form's resource file through ApplyResources, so
        /// the layout can differ per culture. The logo image is set from Properties.Resources
        /// before that call. The OK button carries DialogResult.Cancel, so clicking it closes a
        /// modally shown dialog without any click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBoxForm));
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelCompanyName = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = Properties.Resources.AboutBoxPicture;
            resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.TabStop = false;
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.Name = "labelProductName";
            // 
            // labelVersion
            // 
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelCompanyName
            // 
            resources.ApplyResources(this.labelCompanyName, "labelCompanyName");
            this.labelCompanyName.Name = "labelCompanyName";
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.TabStop = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Name = "okButton";
            // 
            // AboutBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.labelCompanyName);
            this.Controls.Add(this.textBoxDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBoxForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

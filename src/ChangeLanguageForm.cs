/*
 * Lets the user choose an interface language and stores the choice in the application settings.
 * ShowDialog fills the list with the available cultures, keeping each CultureInfo in its item's
 * Tag, preselects the current UI culture and then shows the dialog. A double-click or OK both lead
 * to ChangeLanguage, which saves the selected culture and closes with OK.
 */
namespace BelveVik
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class ChangeLanguageForm : Form
    {
        #region Constructors (1)

        public ChangeLanguageForm()
        {
            InitializeComponent();

            this.Icon = BelveVik.Properties.Resources.BelveVikIcon;
        }
        #endregion Constructors (1)

        #region Methods (3)

        // Public Methods (1) 

        public new DialogResult ShowDialog()
        {
            System.Collections.Generic.List<CultureInfo> cultures = Data.LanguageClass.GetAvailableLanguages();
            foreach (CultureInfo ci in cultures)
            {
                string itemName;
                // A culture with an empty name is the invariant culture. It is listed under the
                // localized default-language label instead of its native and English names.
                if (ci.Name == string.Empty)
                {
                    itemName = ResourceFiles.ChangeLanguageForm.ChangeLanguageFormTexts.DefaultLanguageName;
                }
                else
                {
                    itemName = ci.NativeName + " - " + ci.EnglishName;
                }

                ListViewItem item = new ListViewItem(itemName);
                item.Tag = ci;
                languageListView.Items.Add(item);
            }
            //Select the current culture
            foreach (ListViewItem item in this.languageListView.Items)
            {
                // Rows are matched by culture name. Because this method hides Form.ShowDialog with
                // new, a call through a Form-typed reference skips both the filling and this
                // preselection.
                if (((CultureInfo)item.Tag).Name == System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
                {
                    item.Selected = true;
                    this.languageListView.EnsureVisible(item.Index);
                }
            }

            return base.ShowDialog();
        }

        // Private Methods (2) 

        private void ChangeLanguage()
        {
            // With nothing selected nothing is saved. Clicking OK still closes the dialog with OK
            // through the button's own DialogResult, while a double-click leaves it open.
            if (this.languageListView.SelectedItems.Count != 1)
            {
                return;
            }

            CultureInfo newLang = ((CultureInfo)languageListView.SelectedItems[0].Tag);
            Properties.Settings.Default.ApplicationLanguage = newLang.Name;
            // Adapt the resource framework to the new settings
            Properties.Resources.Culture = newLang;

            // The report language is set to the interface language, and Save persists both
            // settings.
            Properties.Settings.Default.ReportLanguage = newLang.Name;
            Properties.Settings.Default.Save();
            // Set here because the double-click path has no button to supply a result.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void languageListView_DoubleClick(object sender, EventArgs e)
        {
            ChangeLanguage();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            ChangeLanguage();
        }
        #endregion Methods
    }
}

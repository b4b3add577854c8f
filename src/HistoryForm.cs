/*
 * Shows history lines in a single-column list, with a button that closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BelveVik.ResourceFiles.Softstarter;

namespace BelveVik
{
    public partial class HistoryForm : Form
    {
        public HistoryForm(List<string> familyHistory)
        {
            InitializeComponent();
            Init(familyHistory);
        }

        private void Init(List<string> familyHistory)
        {
            historyListView.Items.Clear();

            foreach (var item in familyHistory)
            {
                string lineString = "";
                string[] lineValues = item.Split(' ');
                // The last space-separated word is a resource key replaced by its localized text;
                // a missing key gives null, which concatenates as empty.
                lineValues[lineValues.Length - 1] = SoftStarterTexts.ResourceManager.GetString(lineValues[lineValues.Length - 1]);

                foreach (var s in lineValues)
                {
                    lineString += s + " ";
                }

                // The loop leaves a trailing space, which is trimmed here.
                historyListView.Items.Add(new ListViewItem(new string[1] { lineString.TrimEnd(' ') }));
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

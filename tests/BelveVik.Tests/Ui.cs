using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BelveVik.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelveVik.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: reads their controls and runs their handlers,
    /// and answers the modal windows (message boxes, dialogs) that a handler opens.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The test host, not the exe, is the program's startup folder here, so the path settings
        /// point from there to the databases and template that the build put beside the tests.
        /// </summary>
        static Ui()
        {
            string up = "";
            for (DirectoryInfo dir = new DirectoryInfo(Application.StartupPath); dir.Parent != null; dir = dir.Parent)
                up += "../";
            Output = AppDomain.CurrentDomain.BaseDirectory;
            string output = up + Output.TrimStart('/').TrimEnd('/') + "/";
            Settings.Default["DatabasePath"] = output + "Data/";
            Settings.Default["SoftstarterModulePath"] = output + "Modules/";
            Settings.Default["ReportTemplateFullPath"] = output + "Report/Template.dot";
        }

        public static readonly string Output;

        public static MainForm Start(params string[] args)
        {
            MainForm form = new MainForm(args);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                    return (T)field.GetValue(owner);
                PropertyInfo property = type.GetProperty(name, Members);
                if (property != null)
                    return (T)property.GetValue(owner, null);
            }
            throw new MissingMemberException(owner.GetType().Name, name);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Runs a control's event handler, as a click or a change does.</summary>
        public static void Raise(object form, string handler)
        {
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>Counts the pixels of a panel that are drawn in colour (neither grey nor white).</summary>
        public static int ColouredPixels(Control panel)
        {
            int count = 0;
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, panel.Width, panel.Height));
                for (int x = 0; x < bitmap.Width; x += 2)
                    for (int y = 0; y < bitmap.Height; y += 2)
                    {
                        System.Drawing.Color c = bitmap.GetPixel(x, y);
                        if (c.R != c.G || c.G != c.B)
                            count++;
                    }
            }
            return count;
        }

        /// <summary>Starts the program, chooses the load and shows the tab.</summary>
        public static MainForm StartOn(string tab, string load)
        {
            MainForm form = Start();
            SelectLoad(form, load);
            ShowTab(form, tab);
            return form;
        }

        /// <summary>Chooses a load in the type-of-load combo by its database name.</summary>
        public static void SelectLoad(MainForm form, string name)
        {
            ComboBox combo = Get<ComboBox>(form, "typeOfLoadComboBox");
            for (int i = 0; i < combo.Items.Count; i++)
                if (((System.Collections.DictionaryEntry)combo.Items[i]).Key.ToString() == name)
                    combo.SelectedIndex = i;
            Assert.Equal(name, ((System.Collections.DictionaryEntry)combo.SelectedItem).Key);
        }

        public static void ShowTab(MainForm form, string tab)
        {
            Get<TabControl>(form, "mainTabControl").SelectedTab = Get<TabPage>(form, tab);
            Application.DoEvents();
        }

        /// <summary>The result tab's rows, columns separated by "|".</summary>
        public static List<string> Rows(MainForm form)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in Get<ListView>(form, "softStartersListView").Items)
            {
                string row = "";
                foreach (ListViewItem.ListViewSubItem column in item.SubItems)
                    row += column.Text + "|";
                rows.Add(row);
            }
            return rows;
        }

        public static void Select(ComboBox combo, string text)
        {
            int index = combo.FindStringExact(text);
            Assert.True(index >= 0, text + " is not in " + combo.Name);
            combo.SelectedIndex = index;
        }

        /// <summary>
        /// Runs action with Swedish on offer. The program lists the culture folders beside its exe,
        /// which here is the test host's folder, so an empty "sv" folder stands there for the
        /// build's while action runs. The language settings are put back afterwards.
        /// </summary>
        public static void WithSwedish(Action action)
        {
            DirectoryInfo swedish = new DirectoryInfo(Path.Combine(Application.StartupPath, "sv"));
            bool made = !swedish.Exists;
            if (made)
                swedish.Create();
            try
            {
                action();
            }
            finally
            {
                if (made)
                    swedish.Delete();
                Settings.Default.ApplicationLanguage = "en";
                Settings.Default.ReportLanguage = "en";
                Settings.Default.Save();
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
            }
        }

        /// <summary>Answers a file dialog with a file name, as typing it and pressing Save or Open does.</summary>
        public static void ChooseFile(Form dialog, string file)
        {
            Stack<Control> controls = new Stack<Control>();
            controls.Push(dialog);
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                foreach (Control child in control.Controls)
                    controls.Push(child);
                ComboBox combo = control as ComboBox;
                if (combo != null && combo.DropDownStyle == ComboBoxStyle.DropDown)
                    combo.Text = file;
            }
            ((Button)dialog.AcceptButton).PerformClick();
        }

        /// <summary>
        /// Runs action; each modal window it opens is handed to answer (default: closed) and the
        /// window recorded. Returns the windows seen.
        /// </summary>
        public static List<Form> Modal(Action action, Action<Form> answer = null)
        {
            List<Form> seen = new List<Form>();
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms)
                before.Add(f);
            Timer timer = new Timer();
            timer.Interval = 200;
            bool busy = false;
            timer.Tick += delegate
            {
                if (busy)
                    return;
                foreach (Form f in Application.OpenForms)
                {
                    if (before.Contains(f) || seen.Contains(f) || !f.Visible || !f.Modal)
                        continue;
                    seen.Add(f);
                    busy = true;
                    if (answer != null)
                        answer(f);
                    busy = false;
                    if (!f.IsDisposed && f.Visible)
                        f.Close();
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }
    }
}

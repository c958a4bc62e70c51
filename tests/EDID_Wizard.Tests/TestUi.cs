using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EDID_Wizard.Tests
{
    /// <summary>Opens MainForm as the program starts it, on defaultEDID.xml, and drives its controls.</summary>
    static class TestUi
    {
        static TestUi()
        {
            // Under dotnet test, Application.StartupPath is the SDK's test host folder: the shipped files go there as beside EDID_Wizard.exe.
            foreach (string name in new[] { "defaultEDID.xml", "resolvingPower.xml" })
            {
                // Overwritten on every run, so a stale copy from an earlier run is replaced.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Application.StartupPath, name), true);
            }
        }

        public static MainForm Open()
        {
            MainForm form = new MainForm();
            // Show raises Load, which opens defaultEDID.xml. DoEvents lets that finish before the
            // test goes on.
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static UCDetail Detail(MainForm form)
        {
            return Find<UCDetail>(form, null);
        }

        public static Dictionary<string, string> Dic(MainForm form)
        {
            return Detail(form).getDict();
        }

        /// <summary>The page of the given row in the section list.</summary>
        public static T Page<T>(MainForm form, int row) where T : Control
        {
            // getInstanceDic is keyed by the row number as text.
            return (T)Detail(form).getInstanceDic()[row.ToString()];
        }

        /// <summary>The control of that name (or the first of that type when name is null) under root.</summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                // Depth-first, in Controls order: the first match wins, and a null name matches
                // any control of type T.
                if (c is T && (name == null || c.Name == name)) return (T)c;
                T found = Find<T>(c, name);
                if (found != null) return found;
            }
            return null;
        }

        public static void Click(DataGridView grid, int column, int row)
        {
            // Sets the current cell first, as a mouse click would, so handlers that read
            // CurrentCell see this cell.
            grid.CurrentCell = grid[column, row];
            // OnCellClick is protected, so it is called by reflection to raise CellClick with no
            // mouse.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
            Application.DoEvents();
        }

        /// <summary>Clicks a row of UCDetail's section list.</summary>
        public static void ClickRow(MainForm form, int row)
        {
            Click(Find<DataGridView>(Detail(form), "dataGridView_EDID"), 0, row);
        }

        /// <summary>Types a bad entry into a text box of the row's page and clicks the next row: the page shows the message,
        /// stays selected and shown, and the dic keeps the key's old value; then the good entry is typed back.</summary>
        public static void AssertRefused(MainForm form, int row, string box, string key, string bad, string message)
        {
            TextBox input = Find<TextBox>(Page<Control>(form, row), box);
            string good = input.Text;
            string old = Dic(form)[key];
            input.Text = bad;
            // Moving to the next row makes the page save, which is when the check runs.
            Assert.Equal(message, Message(() => ClickRow(form, row + 1)));
            Assert.True(Find<DataGridView>(Detail(form), "dataGridView_EDID").Rows[row].Selected);
            Assert.True(((PageInfo)Page<Control>(form, row)).IsShow());
            Assert.Equal(old, Dic(form)[key]);
            input.Text = good;
        }

        /// <summary>Runs the action, closes the MessageBox or dialog that it shows and returns its text (null when none shows).</summary>
        public static string Message(Action action)
        {
            string text = null;
            using (Timer timer = new Timer())
            {
                // The modal dialog runs its own message loop, so the timer still ticks while the
                // action is blocked.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The list is copied first because Close changes OpenForms during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open is MainForm) continue;
                        // If the dialog form has a private msgbox_text field, the message is taken
                        // from it; otherwise the form's caption is used.
                        FieldInfo field = open.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        text = field == null ? open.Text : (string)field.GetValue(open);
                        open.Close();
                    }
                };
                timer.Start();
                action();
            }
            // Null if no dialog opened. If several open, the last one closed sets the text.
            return text;
        }
    }
}

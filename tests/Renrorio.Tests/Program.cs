namespace Renrorio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The main window, made once as Program.Main makes it: the program lets one copy run at a time
    /// (a named mutex), so every test that needs Form1 shares this one, one test after another.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public readonly Form1 Form = new Form1("");

        public MainWindow()
        {
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<MainWindow>
    {
    }

    /// <summary>What a user does with the program's windows: find a control, click, answer a dialog.</summary>
    public static class User
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static ToolStripItem MenuItem(Form form, string name)
        {
            return items(form.MainMenuStrip.Items).Single(i => i.Name == name);
        }

        private static IEnumerable<ToolStripItem> items(ToolStripItemCollection collection)
        {
            foreach (ToolStripItem item in collection)
            {
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem inner in items(dropDown.DropDownItems))
                    {
                        yield return inner;
                    }
                }
            }
        }

        public static void ClickOK(Form dialog)
        {
            Find<Button>(dialog, "bnOK").PerformClick();
        }

        /// <summary>Runs answer on the dialog of type T once it shows, while action waits for it.</summary>
        public static void Answer<T>(Action<T> answer, Action action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            Exception failed = null;
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                try
                {
                    answer(dialog);
                }
                catch (Exception ex)
                {
                    failed = ex;
                    dialog.Close();
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            if (failed != null)
            {
                throw failed;
            }
        }

        /// <summary>File > New: the project's name, a new folder and its type (rbLadder or rbFlowChart), then OK. Returns the folder.</summary>
        public static string NewProject(Form1 form, string name, string typeRadio)
        {
            string folder = NewFolder();
            Answer<CreateNewProjectForm>(dialog =>
            {
                Find<TextBox>(dialog, "tbName").Text = name;
                Find<TextBox>(dialog, "tbFolder").Text = folder;
                Find<RadioButton>(dialog, typeRadio).Checked = true;
                ClickOK(dialog);
            }, () => MenuItem(form, "newToolStripMenuItem").PerformClick());
            return folder;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "renrorio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

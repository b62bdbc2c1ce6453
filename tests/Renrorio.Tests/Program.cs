namespace Renrorio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Reflection;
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

        /// <summary>Runs answer on the dialog of type T (and which, if given) once it shows, while action waits for it.</summary>
        public static void Answer<T>(Action<T> answer, Action action, Func<T, bool> which = null) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            Exception failed = null;
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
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

        /// <summary>
        /// Setup Hardware (the module panel), Manual, the controller of that title, Next, then setPorts on the
        /// port choices the screen shows for it, Done.
        /// </summary>
        public static void ChooseController(Form1 form, string title, Action<setupHardwareIO> setPorts)
        {
            Answer<SetupHardware>(dialog =>
            {
                setupHardwareIO io = dialog.setupHardwareIO1;
                Mouse(io, "OnMouseMove", MouseButtons.None, Point.Empty);
                Press(io, simpleButton(io, "bnManual").Location + new Size(5, 5));
                Press(io, io.alCPUs.Cast<setupHardwareIOButton>().Single(b => b.Title == title).Location + new Size(10, 10));
                Press(io, simpleButton(io, "bnNext").Location + new Size(5, 5));
                for (int i = 0; i < 250 && !simpleButton(io, "bnDone").Visible; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    Application.DoEvents();
                }
                setPorts(io);
                Press(io, simpleButton(io, "bnDone").Location + new Size(5, 5));
            }, () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Panel>(form, "panelModule"), new object[] { EventArgs.Empty }));
        }

        private static buttonSimple simpleButton(setupHardwareIO io, string name)
        {
            return (buttonSimple)typeof(setupHardwareIO).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(io);
        }

        /// <summary>Runs a method of the program's own that a user's action reaches, as that action would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static void Press(object target, Point p)
        {
            Mouse(target, "OnMouseMove", MouseButtons.None, p);
            Mouse(target, "OnMouseDown", MouseButtons.Left, p);
            Mouse(target, "OnMouseUp", MouseButtons.Left, p);
        }

        public static void Mouse(object target, string handler, MouseButtons button, Point p)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(target, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, p.X, p.Y, 0) });
        }
    }
}

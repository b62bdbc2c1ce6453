namespace Renrorio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    [Collection("Program")]
    public class FileTests
    {
        private readonly Form1 form;

        public FileTests(MainWindow main)
        {
            form = main.Form;
        }

        [Fact]
        public void SavedProjectReopensFromRecentProjectsWithItsCellsTagsAndComment()
        {
            string folder = User.NewProject(form, "mixer", "rbLadder");
            Form2 editor = form.ladderProject;

            // a contact in the second column of rung 1, its coil, and the rung's comment
            User.Answer<compare>(dialog => answerTag(dialog, "Start"), () => placeTool(editor, "buttonContactNO", 357, 90));
            User.Answer<Coil>(dialog => answerTag(dialog, "Motor"), () => placeTool(editor, "buttonCoil", 660, 90));
            User.Answer<CommentBox>(dialog =>
            {
                User.Find<TextBox>(dialog, "textBox1").Text = "fill the tank";
                User.ClickOK(dialog);
            }, () => click(editor, 195, 62));
            User.ChooseController(form, "Ace 11", io => { });
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            editor.Close();
            Assert.Null(form.ladderProject);

            openRecent(folder, "mixer");

            Form2 reopened = form.ladderProject;
            Assert.NotNull(reopened);
            Assert.NotSame(editor, reopened);
            Assert.Equal(Form2.ProjectType.LadderLogic, reopened.myType);
            cell contact = reopened.alCells.Cast<cell>().Single(c => c.CellType == cell.types.NO);
            cell coil = reopened.alCells.Cast<cell>().Single(c => c.CellType == cell.types.coilOut);
            Assert.Equal(new[] { 1, 1, 2 }, new[] { contact.iRung, contact.iRow, contact.iColumn });
            Assert.Equal(new[] { 1, 1, 4 }, new[] { coil.iRung, coil.iRow, coil.iColumn });
            Assert.Equal("Start", ((ConnectionSingle)contact.specific).eAddress1.sAddress);
            Assert.Equal("Motor", ((ConnectionSingle)coil.specific).eAddress1.sAddress);
            Assert.Equal(new[] { "Motor", "Start" }, reopened.dictTagsSoftwareLocal.dict.Keys.OrderBy(k => k));
            Assert.All(reopened.dictTagsSoftwareLocal.dict.Values, c => Assert.Equal(dataTypes._bit, c.dataType));
            Comment comment = (Comment)reopened.alComments[0];
            Assert.True(comment.bComment);
            Assert.Equal("fill the tank", comment.sComment);
            reopened.Close();

            // remote connections, one with a tag and one without, before the wires and comments
            string viol = Path.Combine(folder, "mixer.viol"), saved = File.ReadAllText(viol);
            string remote = "<RemoteConnection ip=\"127.0.0.1\" dataFrequency=\"5\" linkFrequency=\"5\">";
            File.WriteAllText(viol, saved.Replace("<Wires", remote + "<dataFail sAddress=\"Start\" /></RemoteConnection>" + remote.Replace(">", " />") + "<Wires"));
            openRecent(folder, "mixer");
            Assert.Equal(2, form.ladderProject.dictTagsSoftwareLocal.alRemoteConnections.Count);
            Assert.Equal("fill the tank", ((Comment)form.ladderProject.alComments[0]).sComment);
            form.ladderProject.Close();

            // a file that cannot be read to its end is reported
            File.WriteAllText(viol, saved.Replace("<Wires", "<RemoteConnection ip=\"x\" /><Wires"));
            bool reported = false;
            User.Answer<Form>(box => { reported = true; box.Close(); }, () => openRecent(folder, "mixer"), f => f.GetType().Name == "MessageBoxForm");
            Assert.True(reported);
            form.ladderProject.Close();
        }

        /// <summary>
        /// A project opened in a new start of the program, where only the file names it, is named after its main
        /// program as File > New names it: the title shows it and Save All writes its own .vio.
        /// </summary>
        [Fact]
        public void ProjectOpenedInANewStartIsSavedUnderItsOwnName()
        {
            string folder = User.NewProject(form, "tank2", "rbLadder");
            User.ChooseController(form, "Ace 11", io => { });
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            form.ladderProject.Close();
            form.sProjectName = "";
            form.sProjectDirectory = "";

            openRecent(folder, "tank2");
            Assert.StartsWith(" Renrorio vBuilder - tank2.viol - ", form.Text);
            File.Delete(folder + "\\tank2.vio"); // Save All has to write it again, under the project's name
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();

            Assert.False(File.Exists(folder + "\\.vio"));
            Assert.Contains("sESub=\"tank2.viol\"", File.ReadAllText(folder + "\\tank2.vio"));
            form.ladderProject.Close();
        }

        /// <summary>
        /// Each element keeps its settings in attributes and child elements of its own, read back by code of its
        /// own in Open: what save writes of a note, a PID, a motion output and a subroutine call comes back.
        /// </summary>
        [Fact]
        public void ElementSettingsComeBackFromTheSavedFile()
        {
            User.NewProject(form, "dosing", "rbFlowChart");
            Form2 editor = form.ladderProject;
            var note = new NoteData { sText = "dose here", sTextUnformatted = "dose here", bRight = true };
            var pid = new PIDData { iSampleRate = 250, myPIDType = PIDData.PIDType.Reset, bFreezeBias = true };
            pid.eKeySetPoint.sAddress = "Level";
            var motion = new MotionOutData { iMotorNumber = 2, bStart = true };
            motion.eMoveTo.sAddress = "Target";
            var sub = new SubOutData { sFileNameShort = "fill.viofs" };
            sub.alElementKeys.Add(new Element { sAddress = "Level" });
            sub.alElementSubKeys.Add(new Element { sAddress = "Depth" });
            sub.alIsPassedByRefOrFromEmbedded.Add(true);
            var placed = new Dictionary<cell.types, object>
            {
                { cell.types.flowComment, note }, { cell.types.coilPID, pid }, { cell.types.motionOut, motion }, { cell.types.coilSubroutine, sub },
            };
            int row = 3;
            foreach (var kv in placed)
            {
                editor.addCellTo_alCellsWithCheck(new cell { CellType = kv.Key, iRow = row++, iColumn = 2, bPlaced = true, specific = kv.Value });
            }
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            string file = editor.Text;
            editor.Close();

            Open.openProject(file, form, false);

            Form2 reopened = form.ladderProject;
            Func<cell.types, object> read = type => reopened.alCells.Cast<cell>().Single(c => c.CellType == type).specific;
            var noteRead = (NoteData)read(cell.types.flowComment);
            Assert.Equal(new object[] { "dose here", "dose here", true }, new object[] { noteRead.sText, noteRead.sTextUnformatted, noteRead.bRight });
            var pidRead = (PIDData)read(cell.types.coilPID);
            Assert.Equal(new object[] { 250, PIDData.PIDType.Reset, true, "Level" }, new object[] { pidRead.iSampleRate, pidRead.myPIDType, pidRead.bFreezeBias, pidRead.eKeySetPoint.sAddress });
            var motionRead = (MotionOutData)read(cell.types.motionOut);
            Assert.Equal(new object[] { 2, true, "Target" }, new object[] { motionRead.iMotorNumber, motionRead.bStart, motionRead.eMoveTo.sAddress });
            var subRead = (SubOutData)read(cell.types.coilSubroutine);
            Assert.Equal("fill.viofs", subRead.sFileNameShort);
            Assert.Equal(new[] { "Level", "Depth" }, new[] { ((Element)subRead.alElementKeys[0]).sAddress, ((Element)subRead.alElementSubKeys[0]).sAddress });
            Assert.Equal(new object[] { true }, subRead.alIsPassedByRefOrFromEmbedded.Cast<object>());
            reopened.Close();
        }

        /// <summary>
        /// A subroutine's saved input parameter is offered in the main program's Subroutine element, takes a tag
        /// there, and comes back with it in the element's dialog after Save All and reopening.
        /// </summary>
        [Fact]
        public void SubroutineElementTakesATagForTheSubroutinesInputAndKeepsIt()
        {
            string folder = newProjectWithSub("batch", "mixA.viols");
            Form2 editor = form.ladderProject;
            User.Answer<configureInputs>(dialog =>
            {
                tagPicker input = User.Find<tagPicker>(dialog, "tpNameInSub");
                input.cb.Text = "qtyA";
                User.Answer<selectDataTypeArray>(types => types.bnI32.PerformClick(), () => input.commitChanges());
                User.ClickOK(dialog);
            }, () => click(form.ladderWithFocus, 357, 90));
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();

            // back in the main program, the element replaces the rung's no-op
            click(editor, 357, 90);
            User.Answer<Subroutine>(dialog => answerFirstRow(dialog, "amountA"), () => placeTool(editor, "buttonSubroutine", 555, 90));
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            editor.Close();

            openRecent(folder, "batch");
            Form2 reopened = form.ladderProject;
            string[] shown = null;
            User.Answer<Subroutine>(dialog => shown = answerFirstRow(dialog, null), () =>
            {
                click(reopened, 555, 90);
                User.Mouse(reopened, "OnMouseDoubleClick", MouseButtons.Left, new Point((int)(555 * form.fScale), (int)(90 * form.fScale)));
            });
            Assert.Equal(new[] { "amountA", "qtyA" }, shown);
            reopened.Close();
        }

        /// <summary>
        /// A project whose main program calls its subroutine, reopened with no editor left from File > New, is
        /// sent to file: the reopened editors are found by the paths the send builds, and the .bin holds the call.
        /// </summary>
        [Fact]
        public void ReopenedProjectCallingASubroutineIsSentToFile()
        {
            string folder = newProjectWithSub("pump6", "subX.viols");
            Form2 editor = form.ladderProject;
            click(editor, 357, 90);
            User.Answer<Subroutine>(User.ClickOK, () => placeTool(editor, "buttonSubroutine", 555, 90));
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            editor.Close();

            openRecent(folder, "pump6");
            User.MenuItem(form, "sendProgramToFileToolStripMenuItem").PerformClick();

            Assert.Contains("subX.viols", File.ReadAllText(folder + "\\pump6.bin"));
            form.ladderProject.Close();
        }

        /// <summary>File > Recent Projects: the project name in folder.</summary>
        private void openRecent(string folder, string name)
        {
            var recent = (ToolStripMenuItem)User.MenuItem(form, "itemRecentProjects");
            recent.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == folder + "\\" + name + ".vio").PerformClick();
        }

        /// <summary>File > New of a ladder project on an Ace 11, then Add Subroutine of sub, whose editor opens. Returns the folder.</summary>
        private string newProjectWithSub(string name, string sub)
        {
            string folder = User.NewProject(form, name, "rbLadder");
            User.ChooseController(form, "Ace 11", io => { });
            var add = new SubAdd { bNewSub = true, sDestination = sub, myType = Form2.ProjectType.LadderLogic };
            User.Call(form, "subEntriesWithEmbedded1_eventAddSubPassThrough", form.subEntriesWithEmbedded1.alSubWithEmbeds[0], add);
            return folder;
        }

        /// <summary>The subroutine dialog's one parameter row: the tag given here (typed and left when tag isn't null), then OK.</summary>
        private static string[] answerFirstRow(Subroutine dialog, string tag)
        {
            SubOutTool row = User.Find<SubOutGrid>(dialog, "subroutinePassGrid1").alTools.Cast<SubOutTool>().Single();
            if (tag != null)
            {
                row.tpNameHere.cb.Text = tag;
                row.tpNameHere.commitChanges();
            }
            User.ClickOK(dialog);
            return new[] { row.tpNameHere.cb.Text, row.tpNameInSub.cb.Text };
        }

        private static void answerTag(Form dialog, string tag)
        {
            tagPicker picker = User.Find<tagPicker>(dialog, "tagPicker1");
            picker.cb.Text = tag;
            picker.commitChanges();
            User.ClickOK(dialog);
        }

        /// <summary>Presses a toolbox button, then clicks the editor at (x, y) of its unscaled grid.</summary>
        private void placeTool(Form2 editor, string tool, int x, int y)
        {
            ToolStripItem button = controls(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Single(i => i.Name == tool);
            User.Mouse(button, "OnMouseDown", MouseButtons.Left, new Point(5, 5));
            click(editor, x, y);
        }

        private void click(Form2 editor, int x, int y)
        {
            User.Press(editor, new Point((int)(x * form.fScale), (int)(y * form.fScale)));
        }

        private static IEnumerable<Control> controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in controls(child))
                {
                    yield return inner;
                }
            }
        }
    }
}

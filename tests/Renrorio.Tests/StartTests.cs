/*
 * Tests of program start: the main window's menus and solution tree, File > New opening an editor
 * of the chosen type as an MDI child, and double-clicks in the solution tree activating that
 * program's editor. All tests share one Form1 through the "Program" collection, so each closes the
 * editors it opens.
 */
namespace Renrorio.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    [Collection("Program")]
    public class StartTests
    {
        private readonly Form1 form;

        public StartTests(MainWindow main)
        {
            form = main.Form;
        }

        [Fact]
        public void StartShowsMainWindowAndNewProjectOpensEditorOfChosenType()
        {
            Assert.Equal(new[] { "&File", "&Edit" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Take(2).Select(i => i.Text));
            Assert.True(User.Find<SubEntriesWithEmbedded>(form, "subEntriesWithEmbedded1").Visible);

            User.NewProject(form, "pump", "rbFlowChart");

            Form2 editor = form.ladderProject;
            Assert.NotNull(editor);
            Assert.Equal(Form2.ProjectType.FlowChart, editor.myType);
            Assert.True(editor.bIsProject);
            Assert.Same(form, editor.MdiParent);
            Assert.Contains(editor, form.alLadders.Cast<Form2>());
            editor.Close();
        }

        [Fact]
        public void DoubleClickOnProgramInSolutionTreeBringsItsEditorToFront()
        {
            // Closes any project still open before this test, since the window is shared; when
            // none is open, the ?. skips the call.
            form.ladderProject?.Close();
            User.NewProject(form, "pump", "rbLadder");
            User.ChooseController(form, "Ace 11", io => { });
            var tree = User.Find<SubEntriesWithEmbedded>(form, "subEntriesWithEmbedded1");
            User.Call(tree, "SubEntriesWithEmbedded_eventAddSub", tree.alSubWithEmbeds[0], new SubAdd { bNewSub = true, sDestination = "fill.viols", myType = Form2.ProjectType.LadderLogic });
            Form2 sub = form.alLadders.Cast<Form2>().Last();
            Application.DoEvents();
            // The new subroutine's editor becomes active, so the first double-click, on the main
            // program's row, has to switch editors.
            Assert.Same(sub, form.ActiveMdiChild);

            // the main program is the tree's first row, the subroutine the second, 16 pixels each
            Form2[] rows = { form.ladderProject, sub };
            for (int row = 0; row < rows.Length; row++)
            {
                // y = row * 16 + 8 hits the middle of each row: 8 for row 0, 24 for row 1.
                User.Call(tree, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 20, row * 16 + 8, 0));
                Application.DoEvents();
                Assert.Same(rows[row], form.ActiveMdiChild);
                Assert.EndsWith("[" + rows[row].Text + "]", form.Text);
            }
            form.ladderProject.Close();
        }
    }
}

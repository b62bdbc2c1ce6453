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
    }
}

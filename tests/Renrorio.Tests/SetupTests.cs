namespace Renrorio.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    [Collection("Program")]
    public class SetupTests
    {
        private readonly Form1 form;

        public SetupTests(MainWindow main)
        {
            form = main.Form;
        }

        /// <summary>The motion choices of the Setup Hardware screen come back when the project is opened again.</summary>
        [Fact]
        public void MotionChoicesComeBackAfterReopening()
        {
            string folder = User.NewProject(form, "stepper", "rbLadder");
            User.ChooseController(form, "Ace 11", io =>
            {
                // Counter, Input A, Input B, Step 1, Dir 1, Step 2, Dir 2, Step 3, Dir 3
                ComboBox[] choices = io.Controls.OfType<setupMotionComboBoxes>().Single(m => m.Visible).Controls.OfType<ComboBox>().ToArray();
                choices[0].SelectedItem = "Quadrature";
                choices[1].SelectedItem = "C1";
                choices[3].SelectedItem = "D1";
                choices[4].SelectedItem = "D2";
            });
            User.MenuItem(form, "saveToolStripMenuItem").PerformClick();
            form.ladderProject.Close();

            var recent = (ToolStripMenuItem)User.MenuItem(form, "itemRecentProjects");
            recent.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == folder + "\\stepper.vio").PerformClick();

            setupMotionComboBoxes motion = form.dictESubs.Values.Single().myMotionComboBoxes;
            Assert.Equal(setupMotionComboBoxes.HighSpeedCounterType.quadrature, motion.counterType);
            Assert.Equal(new[] { "C1", "D1", "D2" }, new[] { motion.connCounterPinA.PinName, motion.connStepPin.PinName, motion.connStepDirection.PinName });
            form.ladderProject.Close();
        }

        /// <summary>A serial port set to Custom shows the Serial Comm toolbox button once Setup Hardware is done.</summary>
        [Fact]
        public void CustomSerialPortShowsSerialCommAfterSetup()
        {
            User.NewProject(form, "terminal", "rbLadder");
            User.ChooseController(form, "Ace 5150", io => io.Controls.OfType<setupSerial>().Single(s => s.Visible).cbType1.SelectedItem = "Custom");

            Assert.True(form.buttonSerialComm.Visible);
            form.ladderProject.Close();
        }
    }
}

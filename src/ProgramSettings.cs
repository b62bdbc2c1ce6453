/*
 * Holds static layout sizes and derives label, comment and shift offsets from the project type
 * using drawingMain's cell sizes; only ladder logic gets a rung label width.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public class ProgramSettings
    {
        public static int iMaxObjectInstances = 16;
        public static int iColumnLabelHeight = 30;
        public static int iRowLabelWidth = 30;

        public int iXPush = 0;

        public static int getRungLabelWidth(Form2.ProjectType inputType)
        {
            if (inputType == Form2.ProjectType.LadderLogic)
            {
                return 30;
            }
            return 0;

        }

        public static int getCommentMinOffsetX(Form2.ProjectType inputType)
        {
            // Five eighths of the cell width plus twice the rung label; with ladder logic and cell
            // width 80: 50 + 60 = 110.
            return (5 * drawingMain.getCellWidth(inputType) / 8) + (getRungLabelWidth(inputType) * 2);
        }

        public static int getCommentMinOffsetY(Form2.ProjectType inputType)
        {
            return drawingMain.getCellHeight(inputType) / 6;
        }

        public static int getXPush(Form2.ProjectType inputType)
        {
            int ladderLabeLWidth = getRungLabelWidth(inputType);
            // Ladder logic with cell width 80 gives 80 - 30 - 30 = 20.
            return drawingMain.getCellWidth(inputType) - ladderLabeLWidth - iRowLabelWidth;
        }

        public string sFileDirectory = "";
        public string sFileName = "";
    }
}

using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// Shows the analog outputs of one module as a row of label and drop-down pairs, one per entry of
    /// alAnalogOutData, and writes each chosen range back into its entry. The caller fills
    /// alAnalogOutData and then calls assignAnalogOutData.
    /// </summary>
    public class setupAnalogOutComboBoxes : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Entries are setupAnalogOutData; the list order follows the ports and pins of the module.
        /// </summary>
        public ArrayList alAnalogOutData = new ArrayList();

        // same order as setupAnalogOutData.analogOutType, so a list position is the enum value
        private static string[] asAnalogOutTypes = { "0 - 5 V", "0 - 10 V", "0 - 20 mA" };

        public setupAnalogOutComboBoxes()
        {
            Size = new Size(546, 30);
        }

        public void assignAnalogOutData()
        {
            while (Controls.Count > 0)
                Controls[0].Dispose();
            for (int i = 0; i < alAnalogOutData.Count; i++)
            {
                setupAnalogOutData myAnalogOut = (setupAnalogOutData)alAnalogOutData[i];
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Location = new Point(7 + i * 112, 8);
                lb.Text = myAnalogOut.sSignal;
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(asAnalogOutTypes);
                cb.Location = new Point(30 + i * 112, 4);
                cb.Size = new Size(78, 21);
                cb.Tag = myAnalogOut;
                cb.SelectedIndexChanged += new EventHandler(cbAnalogOutType_SelectedIndexChanged);
                // none shows as 0 - 5 V and is stored as v5
                int iIndex = (int)myAnalogOut.myAnalogOutType;
                cb.SelectedIndex = (iIndex >= 0 && iIndex < asAnalogOutTypes.Length) ? iIndex : 0;
                Controls.Add(lb);
                Controls.Add(cb);
            }
            Width = Math.Max(112, 7 + alAnalogOutData.Count * 112);
        }

        private void cbAnalogOutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex >= 0)
                ((setupAnalogOutData)cb.Tag).myAnalogOutType = (setupAnalogOutData.analogOutType)cb.SelectedIndex;
        }
    }
}

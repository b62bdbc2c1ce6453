using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// Shows the thermocouple / differential inputs of one module as a row of label and drop-down
    /// pairs, one per entry of alSetupThermData, and writes each choice back into its entry. The caller
    /// fills alSetupThermData and then calls assignThermData.
    /// </summary>
    public class setupTherm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Entries are setupThermData; the list order follows the ports and pins of the module.
        /// </summary>
        public ArrayList alSetupThermData = new ArrayList();

        // same order as setupThermData.thermType, so a list position is the enum value
        private static string[] asThermTypes = { "J", "K", "T", "N", "0.256 V", "0.512 V", "1.024 V", "2.048 V" };

        public setupTherm()
        {
            Size = new Size(546, 30);
        }

        public void assignThermData()
        {
            while (Controls.Count > 0)
                Controls[0].Dispose();
            for (int i = 0; i < alSetupThermData.Count; i++)
            {
                setupThermData myTherm = (setupThermData)alSetupThermData[i];
                Label lb = new Label();
                lb.AutoSize = true;
                lb.Location = new Point(7 + i * 112, 8);
                lb.Text = myTherm.sSignal;
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Items.AddRange(asThermTypes);
                cb.Location = new Point(30 + i * 112, 4);
                cb.Size = new Size(78, 21);
                cb.Tag = myTherm;
                cb.SelectedIndexChanged += new EventHandler(cbThermType_SelectedIndexChanged);
                // none (or anything off the list) shows as J and is stored as J
                int iIndex = (int)myTherm.myThermType;
                cb.SelectedIndex = (iIndex >= 0 && iIndex < asThermTypes.Length) ? iIndex : 0;
                Controls.Add(lb);
                Controls.Add(cb);
            }
            Width = Math.Max(112, 7 + alSetupThermData.Count * 112);
        }

        private void cbThermType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedIndex >= 0)
                ((setupThermData)cb.Tag).myThermType = (setupThermData.thermType)cb.SelectedIndex;
        }
    }
}

/*
 * Holds the mode and range chosen for one analog input pair and builds the two combo boxes that
 * edit them. A new pair uses the layout constructor. A saved pair uses the parameterless
 * constructor: the caller sets type and config, then calls loadSavedTAD. Picking a mode in the
 * first box sets type, clears config and fills the second box, and picking an entry there stores
 * the matching enum value, boxed, in config. The static parsers and instance formatters map
 * between those enum values and the same strings the boxes show, and dropCBs takes both boxes off
 * the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;


namespace Renrorio
{
    /// <summary>
    /// Class for creating the thermocouple analog io in the i/o editor
    /// </summary>
    public class ThermocoupleAnalogDef
    {
        /// <summary>
        /// Boxed value of the enum that goes with type: pairTypeAnalog, pairTypeDifferential or
        /// pairTypeThermocouple. It is null after a mode is picked and until an entry is picked,
        /// and loadSavedTAD casts it according to type, so the two must be kept in step.
        /// </summary>
        public object config;
        public ComboBox cbType, cbConfig;
        /// <summary>
        /// Stays none until the user picks a mode or a caller sets it before loadSavedTAD; while it
        /// is none, configIndexChanged leaves config unchanged.
        /// </summary>
        public pairType type = pairType.none;
        
        /// <summary>
        /// Member order matches the order the range strings are added to cbConfig, so an entry's
        /// index equals its enum value. A new range needs a case in both converters, in
        /// configIndexChanged and in cbType_SelectedIndexChanged.
        /// </summary>
        public enum pairTypeAnalog
        {
            zeroToPt256=0,
            zeroToPt512,
            zeroToOnePt024,
            zeroTotwoPt048,
            zeroTofourPt096,
            zeroToSixPt144,
            none
        }

        /// <summary>
        /// Follows the same ordering as the single-ended ranges; none has no display string, so
        /// formatting it gives an empty string.
        /// </summary>
        public enum pairTypeDifferential
        {
            pt256 = 0,
            pt512,
            onePt024,
            twoPt048,
            fourPt096,
            sixPt144,
            none
        }

        public enum pairTypeThermocouple
        {
            J = 0,
            K,
            T,
            none
        }

        public enum pairType
        {
            twoAnalog15Bit=0,
            oneDifferential16Bit,
            oneThermocouple,
            none
        }

        /// <summary>
        /// Text that matches no case, including null or empty text, keeps the starting value, so
        /// unknown text reads as the 0 to 0.256v range rather than as none.
        /// </summary>
        public static pairTypeAnalog getStringToPairTypeAnalog(string sInput)
        {
            pairTypeAnalog ret = pairTypeAnalog.zeroToPt256;
            switch (sInput)
            {
                case "none":
                    ret = pairTypeAnalog.none;
                    break;
                case "0 to 0.256v":
                    ret = pairTypeAnalog.zeroToPt256;
                    break;
                case "0 to 0.512v":
                    ret = pairTypeAnalog.zeroToPt512;
                    break;
                case "0 to 1.024v":
                    ret = pairTypeAnalog.zeroToOnePt024;
                    break;
                case "0 to 2.048v":
                    ret = pairTypeAnalog.zeroTotwoPt048;
                    break;
                case "0 to 4.096v":
                    ret = pairTypeAnalog.zeroTofourPt096;
                    break;
                case "0 to 6.114v":
                    ret = pairTypeAnalog.zeroToSixPt144;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reads no instance state; any value without a case gives an empty string.
        /// </summary>
        public string getPairTypeAnalogToString(pairTypeAnalog input)
        {
            string ret = "";

            switch (input)
            {
                case pairTypeAnalog.none:
                    ret = "none";
                    break;
                case pairTypeAnalog.zeroToPt256:
                    ret = "0 to 0.256v";
                    break;
                case pairTypeAnalog.zeroToPt512:
                    ret = "0 to 0.512v";
                    break;
                case pairTypeAnalog.zeroToOnePt024:
                    ret = "0 to 1.024v";
                    break;
                case pairTypeAnalog.zeroTotwoPt048:
                    ret = "0 to 2.048v";
                    break;
                case pairTypeAnalog.zeroTofourPt096:
                    ret = "0 to 4.096v";
                    break;
                case pairTypeAnalog.zeroToSixPt144:
                    ret = "0 to 6.114v";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Has no case for none, so any unknown text, "none" included, gives pt256.
        /// </summary>
        public static pairTypeDifferential getStringToPairTypeDifferential(string input)
        {
            pairTypeDifferential ret = pairTypeDifferential.pt256;
            switch (input)
            {
                case "-0.256 to 0.256v":
                    ret = pairTypeDifferential.pt256;
                    break;
                case "-0.512 to 0.512v":
                    ret = pairTypeDifferential.pt512;
                    break;
                case "-1.024 to 1.024v":
                    ret = pairTypeDifferential.onePt024;
                    break;
                case "-2.048 to 2.048v":
                    ret = pairTypeDifferential.twoPt048;
                    break;
                case "-4.096 to 4.096v":
                    ret = pairTypeDifferential.fourPt096;
                    break;
                case "-6.114 to 6.114v":
                    ret = pairTypeDifferential.sixPt144;
                    break;
            }

            return ret;
        }

        public string getPairTypeDifferentialToString(pairTypeDifferential input)
        {
            string ret = "";

            switch (input)
            {
                case pairTypeDifferential.pt256:
                    ret = "-0.256 to 0.256v";
                    break;
                case pairTypeDifferential.pt512:
                    ret = "-0.512 to 0.512v";
                    break;
                case pairTypeDifferential.onePt024:
                    ret = "-1.024 to 1.024v";
                    break;
                case pairTypeDifferential.twoPt048:
                    ret = "-2.048 to 2.048v";
                    break;
                case pairTypeDifferential.fourPt096:
                    ret = "-4.096 to 4.096v";
                    break;
                case pairTypeDifferential.sixPt144:
                    ret = "-6.114 to 6.114v";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Unknown text gives J.
        /// </summary>
        public static pairTypeThermocouple getStringToPairTypeThermocouple(string input)
        {
            pairTypeThermocouple ret = pairTypeThermocouple.J;
            switch (input)
            {
                case "J":
                    ret = pairTypeThermocouple.J;
                    break;
                case "K":
                    ret = pairTypeThermocouple.K;
                    break;
                case "T":
                    ret = pairTypeThermocouple.T;
                    break;
            }
            return ret;
        }

        public string getPairTypeThermocoupleToString(pairTypeThermocouple input)
        {
            string ret = "";

            switch (input)
            {
                case pairTypeThermocouple.J:
                    ret = "J";
                    break;
                case pairTypeThermocouple.K:
                    ret = "K";
                    break;
                case pairTypeThermocouple.T:
                    ret = "T";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Unknown text gives twoAnalog15Bit. "none" is the only text that yields pairType.none,
        /// and cbType never offers it.
        /// </summary>
        public static pairType getStringToPairType(string input)
        {
            pairType ret = pairType.twoAnalog15Bit;
            switch (input)
            {
                case "none":
                    ret = pairType.none;
                    break;
                case "2 analog 15bit":
                    ret = pairType.twoAnalog15Bit;
                    break;
                case "differential 16bit":
                    ret = pairType.oneDifferential16Bit;
                    break;
                case "thermocouple":
                    ret = pairType.oneThermocouple;
                    break;
            }
            return ret;
        }

        public string getPairTypeToString(pairType input)
        {
            string ret = "";

            switch (input)
            {
                case pairType.none:
                    ret = "none";
                    break;
                case pairType.twoAnalog15Bit:
                    ret = "2 analog 15bit";
                    break;
                case pairType.oneDifferential16Bit:
                    ret = "differential 16bit";
                    break;
                case pairType.oneThermocouple:
                    ret = "thermocouple";
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Leaves both boxes null; a caller sets type and config, then calls loadSavedTAD to build
        /// them.
        /// </summary>
        public ThermocoupleAnalogDef()
        { 
        
        }

        /// <summary>
        /// builds the combo boxes for an entry loaded from a user saved vcdx file, selecting the already loaded type and config
        /// </summary>
        public void loadSavedTAD(int iX, int iY, int iWidthBox, System.Windows.Forms.Control.ControlCollection pageControls)
        {

            cbType = new System.Windows.Forms.ComboBox();
            cbConfig = new System.Windows.Forms.ComboBox();
            Font f = new Font("Tahoma", 8);
            cbType.Location = new Point(iX + 3, iY);
            cbType.Items.Add("2 analog 15bit");
            cbType.Items.Add("differential 16bit");
            cbType.Items.Add("thermocouple");

            // The handlers are attached before the selections below, so those selections run
            // through the same path as a user's clicks.
            cbType.SelectedIndexChanged += cbType_SelectedIndexChanged;
            cbConfig.SelectedIndexChanged += cbConfig_SelectedIndexChanged;

            // config must be copied first. Selecting the type below raises
            // cbType_SelectedIndexChanged, which sets config to null and refills cbConfig, so the
            // saved value would otherwise be lost.
            object _config = ((object)config);
            // With type none no case matches, so both boxes are left with nothing selected.
            switch (type)
            {
                case pairType.twoAnalog15Bit:
                    cbType.SelectedItem = "2 analog 15bit";
                    // cbConfig now holds this mode's entries, so selecting the formatted string
                    // raises configIndexChanged, which writes the same value back into config. For
                    // example, type oneThermocouple with config K selects "K", and config becomes
                    // K again.
                    cbConfig.SelectedItem = getPairTypeAnalogToString((pairTypeAnalog)_config);
                    break;
                case pairType.oneThermocouple:
                    cbType.SelectedItem = "thermocouple";
                    cbConfig.SelectedItem = getPairTypeThermocoupleToString((pairTypeThermocouple)_config);
                    break;
                case pairType.oneDifferential16Bit:
                    cbType.SelectedItem = "differential 16bit";
                    cbConfig.SelectedItem = getPairTypeDifferentialToString((pairTypeDifferential)_config);
                    break;

            }
            // The config box sits just under the type box. For iX 100, iY 40 and iWidthBox 80,
            // cbType is at (103, 40) and cbConfig at (103, 40 + cbType.Height), and both are 75
            // wide.
            cbConfig.Location = new Point(iX + 3, iY + cbType.Height);
            cbType.Width = iWidthBox - 5;
            cbConfig.Width = iWidthBox - 5;

            cbType.Font = f;
            cbConfig.Font = f;
            
 
            // This keeps cbConfig enabled only when the selection above picked a mode through
            // cbType_SelectedIndexChanged. Both boxes start hidden, and nothing in this class sets
            // Visible back to true.
            cbConfig.Enabled = cbType.SelectedIndex >= 0;
            cbType.Visible = false;
            cbConfig.Visible = false;

            pageControls.Add(cbType);
            pageControls.Add(cbConfig);
            

        }

        /// <summary>
        /// constructor for when we're building buttons for this type of io in the editor
        /// </summary>
        public ThermocoupleAnalogDef(int iX, int iY, int iWidthBox,System.Windows.Forms.Control.ControlCollection pageControls)
            
        {
            cbType = new System.Windows.Forms.ComboBox();
            cbConfig = new System.Windows.Forms.ComboBox();

            // DropDownList limits both boxes to their listed entries, so the handlers only see
            // strings that appear in their switches.
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbConfig.DropDownStyle = ComboBoxStyle.DropDownList;

            Font f = new Font("Tahoma", 8);
            cbType.Location = new Point(iX + 3, iY);
        
            cbType.Items.Add("2 analog 15bit");
            cbType.Items.Add("differential 16bit");
            cbType.Items.Add("thermocouple");
            

            cbType.SelectedIndexChanged += cbType_SelectedIndexChanged;
            cbConfig.SelectedIndexChanged += cbConfig_SelectedIndexChanged;
         
            
            cbConfig.Location = new Point(iX + 3, iY + cbType.Height);
            cbType.Width = iWidthBox - 5;
            cbConfig.Width = iWidthBox - 5;

            cbType.Font = f;
            cbConfig.Font = f;
            
            // cbConfig has no entries until cbType_SelectedIndexChanged fills it, so it stays
            // disabled until a mode is chosen.
            cbConfig.Enabled = false;
            cbType.Text = "Select Type";
            cbConfig.Text = "Configure";
            cbType.Visible = false;
            cbConfig.Visible = false;

            pageControls.Add(cbType);
            pageControls.Add(cbConfig);

            
        }

        void cbConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            // Keeps the mapping in one place, separate from the event signature.
            configIndexChanged();
            
        }

       

        /// <summary>
        /// Runs for user picks and for the selection made in loadSavedTAD. Clearing the entries and
        /// config first stops a value from one mode surviving as config under another, so an entry
        /// must be picked again from the new list.
        /// </summary>
        void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbType.BackColor = System.Drawing.Color.White;
            cbConfig.Enabled = true;
            cbConfig.Items.Clear();

            config = null;

            // cbType only holds these three strings, so a selection sets type to one of the three
            // modes.
            switch (cbType.SelectedItem.ToString())
            {
                case "2 analog 15bit":
                    type = pairType.twoAnalog15Bit;
                    break;
                case "differential 16bit":
                    type = pairType.oneDifferential16Bit;
                    break;
                case "thermocouple":
                    type = pairType.oneThermocouple;
                    break;
            }


            // Restores the prompt text after the previous entries are cleared.
            cbConfig.Text = "Configure";
            if (String.Compare(cbType.SelectedItem.ToString(), "2 analog 15bit") == 0)
            {
                cbConfig.Items.Add("0 to 0.256v");
                cbConfig.Items.Add("0 to 0.512v");
                cbConfig.Items.Add("0 to 1.024v");
                cbConfig.Items.Add("0 to 2.048v");
                cbConfig.Items.Add("0 to 4.096v");
                cbConfig.Items.Add("0 to 6.114v");
            }
            else if (String.Compare(cbType.SelectedItem.ToString(), "differential 16bit") == 0)
            {
                cbConfig.Items.Add("-0.256 to 0.256v");
                cbConfig.Items.Add("-0.512 to 0.512v");
                cbConfig.Items.Add("-1.024 to 1.024v");
                cbConfig.Items.Add("-2.048 to 2.048v");
                cbConfig.Items.Add("-4.096 to 4.096v");
                cbConfig.Items.Add("-6.114 to 6.114v");
            }
            else if (String.Compare(cbType.SelectedItem.ToString(), "thermocouple") == 0)
            {
                cbConfig.Items.Add("J");
                cbConfig.Items.Add("K");
                cbConfig.Items.Add("T");
            }
        }

        /// <summary>
        /// Maps the chosen entry back to an enum value for the current type, as the static parsers
        /// do. Unlike them, it leaves config unchanged for unmatched text instead of falling back
        /// to a default.
        /// </summary>
        private void configIndexChanged()
        {
            cbConfig.BackColor = Color.White;
          

            if (type == pairType.twoAnalog15Bit)
            {
                switch (cbConfig.SelectedItem.ToString())
                {
                    case "0 to 0.256v":
                        config = pairTypeAnalog.zeroToPt256;
                        break;
                    case "0 to 0.512v":
                        config = pairTypeAnalog.zeroToPt512;
                        break;
                    case "0 to 1.024v":
                        config = pairTypeAnalog.zeroToOnePt024;
                        break;
                    case "0 to 2.048v":
                        config = pairTypeAnalog.zeroTotwoPt048;
                        break;
                    case "0 to 4.096v":
                        config = pairTypeAnalog.zeroTofourPt096;
                        break;
                    case "0 to 6.114v":
                        config = pairTypeAnalog.zeroToSixPt144;
                        break;
                }
            }
            else if(type==pairType.oneThermocouple)
            {
                switch(cbConfig.SelectedItem.ToString())
                {
                    case "J":
                        config = pairTypeThermocouple.J;
                        break;
                    case "K":
                        config = pairTypeThermocouple.K;
                        break;
                    case "T":
                        config = pairTypeThermocouple.T;
                        break;
                }
            }
            else if (type == pairType.oneDifferential16Bit)
            {
                switch (cbConfig.SelectedItem.ToString())
                {
                    case "-0.256 to 0.256v":
                        config = pairTypeDifferential.pt256;
                        break;
                    case "-0.512 to 0.512v":
                        config = pairTypeDifferential.pt512;
                        break;
                    case "-1.024 to 1.024v":
                        config = pairTypeDifferential.onePt024;
                        break;
                    case "-2.048 to 2.048v":
                        config = pairTypeDifferential.twoPt048;
                        break;
                    case "-4.096 to 4.096v":
                        config = pairTypeDifferential.fourPt096;
                        break;
                    case "-6.114 to 6.114v":
                        config = pairTypeDifferential.sixPt144;
                        break;
                }
            }
        }

        /// <summary>
        /// Removes both boxes from the collection they were added to. The fields still refer to the
        /// boxes, and type and config keep their values.
        /// </summary>
        public void dropCBs(System.Windows.Forms.Control.ControlCollection pageControls)
        {
            pageControls.Remove(cbType);
            pageControls.Remove(cbConfig);
        }
    }


}

/*
 * A control that holds one ESub's high speed counter type and the pins chosen for counter inputs
 * and stepper step and direction outputs, and lets the user pick them from lists. setPins creates
 * the combo boxes on its first call, rebuilds the input and output pin lists from the module's
 * digital ports, and selects the stored choices. Both pin lists are shared with
 * cbPin_SelectedIndexChanged, which maps a selected index back to a list entry and stores it in
 * the matching public connection field. applyMotorControlPins then writes those choices into a tag
 * dictionary as motor control pin types.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// The motion choices of one ESub: the high speed counter type and the pins of its inputs, and the
    /// step and direction pins of up to three stepper outputs. Each ESub holds one; setupHardwareIO shows
    /// it for the module that runs the ESub. The lists are made on the first setPins, so an ESub that is
    /// never shown holds only the data.
    /// </summary>
    public class setupMotionComboBoxes : System.Windows.Forms.UserControl
    {
        // none (no setting, as before any ESub is looked at) counts as slow: no high speed counter
        public enum HighSpeedCounterType { slow, pulsed, quadrature, none = slow };

        public HighSpeedCounterType counterType = HighSpeedCounterType.slow;
        public connection connCounterPinA = new connection();
        public connection connCounterPinB = new connection();
        public connection connStepPin = new connection();
        public connection connStepDirection = new connection();
        public connection connStepPin2 = new connection();
        public connection connStepDirection2 = new connection();
        public connection connStepPin3 = new connection();
        public connection connStepDirection3 = new connection();

        private ComboBox cbCounterType, cbCounterPinA, cbCounterPinB;
        private ComboBox cbStepPin, cbStepDirection, cbStepPin2, cbStepDirection2, cbStepPin3, cbStepDirection3;
        private ArrayList alInputPins = new ArrayList();    // connection, digital inputs of the module
        private ArrayList alOutputPins = new ArrayList();   // connection, digital outputs of the module

        public setupMotionComboBoxes()
        {
            // 650 wide fits the widest row: the Dir 3 box starts at 540 + 46 and is 60 wide,
            // ending at 646.
            Size = new Size(650, 56);
        }

        /// <summary>
        /// The returned control has no combo boxes and empty pin lists until setPins is called;
        /// only counterType and the eight connections, each passed through
        /// connection.transferConnDataOnly, are carried over.
        /// </summary>
        public static setupMotionComboBoxes transferMotionComboBoxesDataOnly(setupMotionComboBoxes input)
        {
            setupMotionComboBoxes output = new setupMotionComboBoxes();
            output.counterType = input.counterType;
            output.connCounterPinA = connection.transferConnDataOnly(input.connCounterPinA);
            output.connCounterPinB = connection.transferConnDataOnly(input.connCounterPinB);
            output.connStepPin = connection.transferConnDataOnly(input.connStepPin);
            output.connStepDirection = connection.transferConnDataOnly(input.connStepDirection);
            output.connStepPin2 = connection.transferConnDataOnly(input.connStepPin2);
            output.connStepDirection2 = connection.transferConnDataOnly(input.connStepDirection2);
            output.connStepPin3 = connection.transferConnDataOnly(input.connStepPin3);
            output.connStepDirection3 = connection.transferConnDataOnly(input.connStepDirection3);
            return output;
        }

        private void createComboBoxes()
        {
            // The item order Slow, Pulsed, Quadrature matches the enum values 0, 1, 2, so a
            // selected index casts straight to HighSpeedCounterType.
            cbCounterType = addComboBox("Counter", 0, 4, 90);
            cbCounterType.Items.AddRange(new object[] { "Slow", "Pulsed", "Quadrature" });
            cbCounterType.SelectedIndexChanged += new EventHandler(cbCounterType_SelectedIndexChanged);
            cbCounterPinA = addComboBox("Input A", 140, 4, 60);
            cbCounterPinB = addComboBox("Input B", 250, 4, 60);
            cbStepPin = addComboBox("Step 1", 0, 30, 60);
            cbStepDirection = addComboBox("Dir 1", 108, 30, 60);
            cbStepPin2 = addComboBox("Step 2", 216, 30, 60);
            cbStepDirection2 = addComboBox("Dir 2", 324, 30, 60);
            cbStepPin3 = addComboBox("Step 3", 432, 30, 60);
            cbStepDirection3 = addComboBox("Dir 3", 540, 30, 60);
            // All eight pin boxes share one handler, which tells them apart by sender.
            ComboBox[] acbPins = { cbCounterPinA, cbCounterPinB, cbStepPin, cbStepDirection, cbStepPin2, cbStepDirection2, cbStepPin3, cbStepDirection3 };
            foreach (ComboBox cb in acbPins)
                cb.SelectedIndexChanged += new EventHandler(cbPin_SelectedIndexChanged);
        }

        /// <summary>
        /// The label sits at (iX, iY + 4) and the box 46 px to its right; for example "Input A" at
        /// 140 gives a box from 186 to 246, just left of the next label at 250.
        /// </summary>
        private ComboBox addComboBox(string sLabel, int iX, int iY, int iWidth)
        {
            Label lb = new Label();
            lb.AutoSize = true;
            lb.Location = new Point(iX, iY + 4);
            lb.Text = sLabel;
            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Location = new Point(iX + 46, iY);
            cb.Size = new Size(iWidth, 21);
            Controls.Add(lb);
            Controls.Add(cb);
            return cb;
        }

        /// <summary>
        /// Fills the pin lists from the digital ports of the module that runs the ESub and selects the
        /// stored choices; a stored pin the module lacks falls back to none.
        /// </summary>
        public void setPins(setupHardwareIOButton module)
        {
            // cbCounterType doubles as the flag for whether the boxes exist, so they are built
            // only once per control.
            if (cbCounterType == null)
                createComboBoxes();
            // The lists are rebuilt on every call, so they always match the module last passed in;
            // the handler relies on that to map indexes.
            alInputPins.Clear();
            alOutputPins.Clear();
            for (int i = 0; i < module.alPorts.Count; i++)
            {
                port p = (port)module.alPorts[i];
                if (p.PortType != port.portTypes.digitalIn && p.PortType != port.portTypes.digitalOut)
                    continue;
                for (int k = 0; k < p.NumItems; k++)
                {
                    connection c = new connection();
                    c.iPort = p.PortNum;
                    // Pins are numbered from 1, shifted by a positive startPinOrSubPort: a start
                    // of 8 with 4 items gives pins 9 to 12, while a start of 0 or less gives 1 to
                    // 4.
                    c.iPin = k + 1 + (p.startPinOrSubPort > 0 ? p.startPinOrSubPort : 0);
                    c.dataType = dataTypes._bit;
                    if (p.PortType == port.portTypes.digitalIn)
                    {
                        c.dataSource = dataSources.input;
                        alInputPins.Add(c);
                    }
                    else
                    {
                        c.dataSource = dataSources.output;
                        alOutputPins.Add(c);
                    }
                }
            }
            // Setting an index raises SelectedIndexChanged only when it changes, so
            // enableCounterPins is also called at the end to cover an unchanged type.
            cbCounterType.SelectedIndex = (int)counterType;
            // Each fillPins selection raises cbPin_SelectedIndexChanged when the index changes,
            // which replaces the stored connection with the matching list entry, or a new
            // connection when none is selected.
            fillPins(cbCounterPinA, alInputPins, connCounterPinA);
            fillPins(cbCounterPinB, alInputPins, connCounterPinB);
            fillPins(cbStepPin, alOutputPins, connStepPin);
            fillPins(cbStepDirection, alOutputPins, connStepDirection);
            fillPins(cbStepPin2, alOutputPins, connStepPin2);
            fillPins(cbStepDirection2, alOutputPins, connStepDirection2);
            fillPins(cbStepPin3, alOutputPins, connStepPin3);
            fillPins(cbStepDirection3, alOutputPins, connStepDirection3);
            enableCounterPins();
        }

        private void fillPins(ComboBox cb, ArrayList alPins, connection connSelected)
        {
            cb.Items.Clear();
            // Index 0 is always "none", so list entry i sits at index i + 1 and an unmatched
            // stored pin selects 0.
            cb.Items.Add("none");
            int iSelected = 0;
            for (int i = 0; i < alPins.Count; i++)
            {
                connection c = (connection)alPins[i];
                cb.Items.Add(c.PinName);
                // Matching uses pin, port and module only; the caller passes the input or output
                // list, so data source is not compared. If several entries match, the last one
                // wins.
                if (c.iPin == connSelected.iPin && c.iPort == connSelected.iPort && string.Compare(c.sModule, connSelected.sModule) == 0)
                    iSelected = i + 1;
            }
            cb.SelectedIndex = iSelected;
        }

        private void enableCounterPins()
        {
            // A is used by pulsed and quadrature counters and B only by quadrature; a disabled box
            // keeps its selection and stored connection, and applyMotorControlPins ignores it.
            cbCounterPinA.Enabled = counterType == HighSpeedCounterType.pulsed || counterType == HighSpeedCounterType.quadrature;
            cbCounterPinB.Enabled = counterType == HighSpeedCounterType.quadrature;
        }

        private void cbCounterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 (nothing selected) keeps the previous counterType.
            if (cbCounterType.SelectedIndex >= 0)
                counterType = (HighSpeedCounterType)cbCounterType.SelectedIndex;
            enableCounterPins();
        }

        private void cbPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // The counter boxes map into the input list and every step and direction box into the
            // output list, matching how fillPins filled them.
            ArrayList alPins = (cb == cbCounterPinA || cb == cbCounterPinB) ? alInputPins : alOutputPins;
            connection c = new connection();
            // Index 0 ("none") or an index outside the list leaves c as a new connection;
            // otherwise index n maps to list entry n - 1.
            if (cb.SelectedIndex > 0 && cb.SelectedIndex <= alPins.Count)
                c = connection.transferConnDataOnly((connection)alPins[cb.SelectedIndex - 1]);

            if (cb == cbCounterPinA) connCounterPinA = c;
            else if (cb == cbCounterPinB) connCounterPinB = c;
            else if (cb == cbStepPin) connStepPin = c;
            else if (cb == cbStepDirection) connStepDirection = c;
            else if (cb == cbStepPin2) connStepPin2 = c;
            else if (cb == cbStepDirection2) connStepDirection2 = c;
            else if (cb == cbStepPin3) connStepPin3 = c;
            else if (cb == cbStepDirection3) connStepDirection3 = c;
        }

        /// <summary>
        /// Marks the chosen pins in the ESub's tags with their motor control pin type (the type that
        /// Open reads the choices back from and the program download looks for) and clears the rest.
        /// </summary>
        public void applyMotorControlPins(dictionaryConnections dictConns)
        {
            // Clearing every tag first means a pin deselected since the last apply loses its old
            // mark.
            foreach (connection c in dictConns.dict.Values)
            {
                c.myMotorControlPinType = motorControlPinType.none;
            }
            // In slow mode neither counter pin is marked even if chosen, and B is marked only in
            // quadrature.
            if (counterType == HighSpeedCounterType.pulsed)
            {
                markPin(dictConns, connCounterPinA, motorControlPinType.pulsedInput);
            }
            else if (counterType == HighSpeedCounterType.quadrature)
            {
                markPin(dictConns, connCounterPinA, motorControlPinType.quadratureInputA);
                markPin(dictConns, connCounterPinB, motorControlPinType.quadratureInputB);
            }
            // Stepper pins are marked after the counter pins, so if one pin is chosen for both,
            // the stepper type overwrites the counter type.
            markPin(dictConns, connStepPin, motorControlPinType.stepperOut);
            markPin(dictConns, connStepDirection, motorControlPinType.stepperDirection);
            markPin(dictConns, connStepPin2, motorControlPinType.stepperOut2);
            markPin(dictConns, connStepDirection2, motorControlPinType.stepperDirection2);
            markPin(dictConns, connStepPin3, motorControlPinType.stepperOut3);
            markPin(dictConns, connStepDirection3, motorControlPinType.stepperDirection3);
        }

        private static void markPin(dictionaryConnections dictConns, connection connPin, motorControlPinType pinType)
        {
            // A connection with iPin -1 is skipped, so nothing is marked or added for it.
            if (connPin.iPin == -1)
                return;
            // The chosen connection itself is marked before any copy of it is added to dictConns
            // below.
            connPin.myMotorControlPinType = pinType;
            bool bTagged = false;
            foreach (connection c in dictConns.dict.Values)
            {
                // Serial RX and TX tags are never marked. Every other tag with the same port, pin,
                // data source and module is marked, so several tags on one pin all get the type.
                if (!c.bIsSerialRX && !c.bISSerialTX && c.iPort == connPin.iPort && c.iPin == connPin.iPin
                    && c.dataSource == connPin.dataSource && string.Compare(c.sModule, connPin.sModule) == 0)
                {
                    c.myMotorControlPinType = pinType;
                    bTagged = true;
                }
            }
            // a pin that no tag stands on gets a tag of its own, named after the pin, for Open reads the choices from the tags
            if (!bTagged && !dictConns.dict.ContainsKey(connPin.PinName))
                dictConns.dict.Add(connPin.PinName, connection.transferConnDataOnly(connPin));
        }
    }
}

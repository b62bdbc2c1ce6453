/*
 * Bundles a tag picker, a start-address entry, a read-only end box and a writable check box into
 * one row, and passes their edits to a parent as events that carry the row's iNumber. Text edits
 * in the tag picker raise eventModbusTextAltered, tag commits raise eventModbusTextCommit,
 * start-box text changes raise eventModbusAddressAltered and up-down changes raise
 * eventModbusUDStartValueChange. The start box is filtered in two stages: KeyDown drops non-digit
 * keys and cleans pasted text, then KeyPress rejects any digit that would push the value past
 * 1000. Every handler invokes its event directly, so the parent must subscribe to all four events
 * before any edit occurs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{

    public partial class modbusTool : UserControl
    {
        /// <summary>
        /// The parent sets this value, and every event echoes it back; nothing in this class
        /// changes it.
        /// </summary>
        public int iNumber;

        public event delegateModbusTextAltered eventModbusTextAltered;
        public event delegateModbusTextCommit eventModbusTextCommit;
        public event delegateModbusAddressAltered eventModbusAddressAltered;
        public event delegateModbusUDStartValueChange eventModbusUDStartValueChange;

        bool bBitsOnly;
        /// <summary>
        /// When false, the end box is shown and the writable box is moved 23 pixels past its right
        /// edge; with the designer layout that gives 78 + 30 + 23 = 131, which is the box's
        /// starting X. Setting true only hides the end box and leaves the writable box where it is.
        /// </summary>
        public bool BitsOnly
        {
            get { return bBitsOnly; }
            set
            { 
                if ( value )
                {
                    tbEnd.Visible = false;
                }
                else
                {
                    tbEnd.Visible = true;
                    cbWritable.Location = new Point ( tbEnd.Location.X + tbEnd.Width + 23, cbWritable.Location.Y );    
                }
                bBitsOnly = value;
            }
        }

        public modbusTool()
        {
            SetStyle ( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
            InitializeComponent();
            // The end box only displays a value, so it is disabled to keep focus and edits out of
            // it.
            tbEnd.Enabled = false;

            tp.setOptional ( true, true );
            tp.eventUpdateTag += new delegateUpdateTag ( tpNameInSub_eventUpdateTag );
            tp.bThrowTextAlteredEvents = true;
            tp.eventTextAltered += new delegateTextAltered ( tpNameInSub_eventTextAltered );
            tp.cb.AutoCompleteMode = AutoCompleteMode.None;
        }

        private void tpNameInSub_eventTextAltered ( string sValue, tagPicker inputTP )
        {
            eventModbusTextAltered ( iNumber, sValue );
        }

        private void tpNameInSub_eventUpdateTag ( tagPicker inputTP, string sValue )
        {
            eventModbusTextCommit ( iNumber, sValue );
        }

        private void tbStart_KeyPress ( object sender, KeyPressEventArgs e )
        {

            // if user types in ascii, just ignore it all instead of throwing an error
            if ( char.IsLetter ( e.KeyChar ) || char.IsSymbol ( e.KeyChar ) || char.IsWhiteSpace ( e.KeyChar ) || char.IsPunctuation ( e.KeyChar ) ) { e.Handled = true; }

            // if it's a digit, check the text to make sure it's within range
            if ( e.KeyChar >= '0' && e.KeyChar <= '9' )
            {
                // get the current selection range, and character info, as if the postback had happened
                int iCurrentStart = ( ( TextBox ) sender ).SelectionStart;
                // The new character is spliced in the way the text box would do it: "250" with
                // "50" selected and '9' typed becomes "29", while "1000" with the caret at the end
                // and '0' typed becomes 10000 and is rejected. Only the upper limit is checked
                // here.
                int iCurrentLength = ( ( TextBox ) sender ).SelectionLength;
                string sNewStr = ( ( TextBox ) sender ).Text;

                // remove the selected text and add the charactor we're injecting
                sNewStr = sNewStr.Remove ( iCurrentStart, iCurrentLength );
                sNewStr = sNewStr.Insert ( iCurrentStart, e.KeyChar.ToString() );

                // convert it to an int to compare it.
                int iBytePossibleOne = Convert.ToInt32 ( sNewStr );

                // if it's bigger than the allowed max, don't allow the key press.
                if ( iBytePossibleOne > 1000 ) { e.Handled = true; }
            }
        }

        private void tbStart_KeyDown ( object sender, KeyEventArgs e )
        {
            // if they're using delete/arrows/page up down, let it through 
            switch ( e.KeyCode )
            {
                case Keys.Delete:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    e.SuppressKeyPress = false;
                    return;
                default:
                    break;
            }

            // Key codes for letters and space match their uppercase character codes, so Keys.A
            // casts to 'A' and is caught as a letter. Digit keys cast to '0'–'9' and pass through.
            // A key with Shift held gets past this step, but KeyPress still drops the letter it
            // produces.
            char key = ( char ) ( int ) e.KeyCode;
            // check if control or alt is held, to allow shortcuts to pass -- and 
            // if the key is ascii
            bool bIsBlockableCharacter = e.Control || e.Alt || e.Shift;
            bool bSymbol = char.IsLetter ( key ) || char.IsSymbol ( key ) || char.IsWhiteSpace ( key ) || char.IsPunctuation ( key );
            if ( !bIsBlockableCharacter && bSymbol && !( e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9 ) ) { e.SuppressKeyPress = true; }

            // Ctrl+V?
            if ( e.Control && e.KeyCode == Keys.V )
            {
                // pull the text and remove all non-numeric symbols
                string sStr = Clipboard.GetText();
                string sNewStr = "";
                // Keeps only the digits, so a clipboard holding "12-3a" gives "123".
                for ( int rndx = 0 ; rndx < sStr.Length ; rndx++ ) { if ( char.IsDigit ( sStr[ rndx ] ) ) sNewStr += sStr[ rndx ].ToString(); }

                // if it's an empty string, we'll have an error
                if ( string.Compare ( sNewStr, "" ) != 0 )
                {
                    // if it's still bigger than the allowed max, don't let this get pasted in
                    TextBox tbPaste = ( TextBox ) sender;
                    string sCombined = tbPaste.Text.Remove ( tbPaste.SelectionStart, tbPaste.SelectionLength ).Insert ( tbPaste.SelectionStart, sNewStr );
                    int iBytePossibleOne;
                    // Cleaned text that would leave the box above 1000 is not pasted at all; "2,500"
                    // cleans to 2500 and is refused.
                    if ( !int.TryParse ( sCombined, out iBytePossibleOne ) || iBytePossibleOne > 1000 ) { e.SuppressKeyPress = true; return; }
                }

                // if it has contained some modified digits ( ascii or something )
                // we need to enter the text manually
                if ( sNewStr != sStr )
                {
                    // Cleaning removed characters, so the native paste is cancelled and the digits
                    // are spliced over the selection by hand. A clipboard with no digits therefore
                    // just deletes the selection. Setting Text raises TextChanged.
                    e.SuppressKeyPress = true;

                    TextBox txtBox = ( TextBox ) sender;
                    int iTemp = txtBox.SelectionStart;

                    string sNowString = txtBox.Text;

                    // insert clean text
                    sNowString = sNowString.Remove ( txtBox.SelectionStart, txtBox.SelectionLength );
                    sNowString = sNowString.Insert ( txtBox.SelectionStart, sNewStr );
                    txtBox.Text = sNowString;

                    // reset cursor
                    txtBox.SelectionStart = iTemp + sNewStr.Length;

                    return;
                }

                // Text made only of digits is left to the normal paste.
                e.SuppressKeyPress = false;
            }
        }

        private void tbStart_TextChanged ( object sender, EventArgs e )
        {
            // This fires on every text change, including a manual paste.
            eventModbusAddressAltered ( iNumber );
        }

        private void udStart_ValueChanged ( object sender, EventArgs e )
        {
            // This fires on each value change, whether from the user or from code, within the
            // designer's range of 1–1000.
            eventModbusUDStartValueChange ( iNumber );
        }
    }
}

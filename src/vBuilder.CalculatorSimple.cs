/*
 * Runs a modal calculator dialog that edits one calculation cell. The user types or clicks an
 * equation into a rich text box, and every change is split into tokens and operators, checked for
 * array brackets and indices, redrawn with tags as links, and checked again for operator order and
 * parentheses. Button handlers and key previews first call buttonPressedFunction, which arms
 * bJustPressed and computes the caret target iKeyPosition. The text change then runs
 * textChangedFunction, which rebuilds calcDataLocal.alElementMath, calls writeToTB to redraw and
 * fill myErrors, and calls testIfOKShouldBeDisplayed to list errors and set bEquationValid. All
 * edits work on dictTagsLocal, a copy of the parent's tag dictionary, and on calcDataLocal; only
 * OK, with a valid equation and result tag, writes both back to the parent form and cell.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Linq;
using RichTextBoxLinks;

namespace Renrorio
{
    /// <summary>
    /// Sets form2Parent.bPopupOK and the cell's data only when OK succeeds; Escape, Cancel and
    /// closing the window leave the cell and the parent's tags untouched.
    /// </summary>
    public class CalculatorSimple : System.Windows.Forms.Form
    {
        /// <summary>
        /// Working copy of the equation; textChangedFunction replaces its alElementMath list on
        /// every parse, and OK hands that list to calcDataParent.
        /// </summary>
        CalcData calcDataLocal = new CalcData();        //External
        Form2 form2Parent;                              //Internal
        /// <summary>
        /// The cell's own CalcData, cast from cellParent.specific; it is read to load the existing
        /// equation and written only on OK.
        /// </summary>
        CalcData calcDataParent;                        //Internal
        cell cellParent;

        /// <summary>
        /// Type rules for the result tag picker; personalInitializeRoutine replaces this default
        /// instance with CalcData.getVTStoreIn.
        /// </summary>
        ValidTypes vtStoreIn = new ValidTypes();

        private System.Windows.Forms.Button buttonPlu;
        private System.Windows.Forms.Button buttonMin;
        private System.Windows.Forms.Button buttonMul;
        private System.Windows.Forms.Button buttonDiv;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button0;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button buttonClose;
        private RichTextBoxLinks.RichTextBoxEx  richTextBoxEx1;
        private OKCancelHelp okCancelHelp1;
        public System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListBox lbErrors;
        private System.Windows.Forms.Button bnInsert;
        private tagPicker tpStoreResultsIn;
        private tagPicker tpInsert;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button buttonXor;
        private System.Windows.Forms.Button buttonOr;
        private System.Windows.Forms.Button buttonAnd;
        /// <summary>
        /// All lookups, validation and tag pickers in this dialog use this dictionary, filled in
        /// the constructor from the parent's tags.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();          //External
        dictionaryConnections dictConnsSubroutine = new dictionaryConnections();    //Internal
        /// <summary>
        /// Type rules for equation tokens and for the insert picker; most validation calls in the
        /// parse pass it in through tagPickerData.vtElement.
        /// </summary>
        ValidTypes vtAllEquations = new ValidTypes();
        private System.Windows.Forms.Button buttonF;
        private System.Windows.Forms.Button buttonE;
        private System.Windows.Forms.Button buttonD;
        private System.Windows.Forms.Button buttonC;
        private System.Windows.Forms.Button buttonB;
        private System.Windows.Forms.Button buttonA;
        private System.Windows.Forms.Button button0x;
        private System.Windows.Forms.Button buttonDecimalPoint;
        /// <summary>
        /// Shared error state: textChangedFunction sets the bracket and array code, writeToTB
        /// resets and fills the run counters and parenthesis tallies, and testIfOKShouldBeDisplayed
        /// reads all of them to build the error list.
        /// </summary>
        CalcErrors myErrors = new CalcErrors();

        /// <summary>
        /// Event mask read from the rich text box at the start of writeToTB and sent back to it at
        /// the end.
        /// </summary>
        IntPtr eventMask = IntPtr.Zero;

        /// <summary>
        /// Win32 message ids that writeToTB sends to the rich text box to pause and resume
        /// repainting and to read and restore its event mask.
        /// </summary>
        const int WM_SETREDRAW = 11;
        const int WM_USER = 0x400;
        const int EM_GETEVENTMASK = (WM_USER + 59);
        const int EM_SETEVENTMASK = (WM_USER + 69);

        /// <summary>
        /// Sends a Win32 message straight to a window handle; used only with the equation box's
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.Button buttonArrayOpen;
        private System.Windows.Forms.Button buttonArrayClose;

        /// <summary>
        /// Maps each character position of the redrawn text to the index of its element in the list
        /// writeToTB was given; writeToTB fills it, and the mouse handlers read it.
        /// </summary>
        ArrayList alIndexToMathTextArray = new ArrayList();
        string sText = "";
        /// <summary>
        /// Scratch copy of the element list that richTextBoxEx1_MouseDown redraws from.
        /// </summary>
        ArrayList alRecorded = new ArrayList();

        /// <summary>
        /// Character index under the mouse in the equation box, or -1 when the mouse has left the
        /// box or the box is empty; richTextBoxEx1_MouseDown acts only when it isn't -1.
        /// </summary>
        int iPosition = -1;

        /// <summary>
        /// Character of the key or button about to change the text; buttonPressedFunction reads it
        /// to choose the caret target for backspace, '.', or anything else.
        /// </summary>
        char lastKeyPressed;
        /// <summary>
        /// Gate for textChangedFunction: it is set just before an intended edit and cleared at the
        /// start of the parse, so the TextChanged events raised while writeToTB rewrites the box do
        /// nothing.
        /// </summary>
        bool bJustPressed = false;

        /// <summary>
        /// Caret index to restore after the parse rewrites the text; set by buttonPressedFunction
        /// or bnInsert_Click, possibly moved past a following symbol, and applied only when it
        /// isn't negative.
        /// </summary>
        int iKeyPosition = 0;

        string[] sArray;                //the array of Strings that make up equation
        /// <summary>
        /// Always one element shorter than sArray: delimiter k sits between tokens k and k+1.
        /// </summary>
        string[] sArrayDelimiters;      //the array of operators between Strings that make up equation
        bool bCtlZJustPressed = false;

        bool bEquationValid = false;        // track whether equation is valid

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel22;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel23;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel24;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel25;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel41;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel38;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel42;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel43;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel44;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel45;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel46;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        
        public CalculatorSimple(cell inputCell, Form2 inputForm2)
        {
            this.cellParent = inputCell;
            this.form2Parent = inputForm2;

            this.dictConnsSubroutine = inputForm2.dictTagsSoftwareLocal;
            // Lookups and edits in this dialog go to this copy; Cancel closes without committing,
            // so changes reach the parent dictionary only through okCancelHelp1_clickOK.
            this.dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

            // User painting with double buffering covers the gradient drawn in
            // CalculatorSimple_Paint.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.DoubleBuffer, true);

            InitializeComponent();
            // Overrides the designer's "Xor" caption to show the ⊕ symbol that buttonXor_Click
            // inserts.
            buttonXor.Text = "Xor     ⊕";
            
            //Support Transparent BackColor on Labels
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            label1.BackColor = Color.Transparent;

            //design panels to be transparent (to inherit backcolor)
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowLayoutPanel7.BackColor = Color.Transparent;
            tpStoreResultsIn.BackColor = Color.Transparent;

            SizeF dimScaleSize = this.AutoScaleDimensions;
            float widthScale = this.AutoScaleDimensions.Width / 8;
            float heightScale = this.AutoScaleDimensions.Height / 18;

            // Runs after InitializeComponent because it subscribes to and fills the controls the
            // designer creates.
            personalInitializeRoutine();
            this.ActiveControl = this.tpStoreResultsIn;
        }

        /// <summary>
        /// Wires picker and OK, Cancel and Help events, loads the type rules, fills both tag
        /// pickers from dictTagsLocal, and, when the cell already has a result tag, loads the
        /// stored equation into the box and parses it once.
        /// </summary>
        private void personalInitializeRoutine()
        {
            tpStoreResultsIn.eventUpdateTag += new delegateUpdateTag(eventTPUpdate);
            tpInsert.eventUpdateTag += new delegateUpdateTag(eventTPUpdate);
            this.okCancelHelp1.clickOK += new clickDelegateOK(this.okCancelHelp1_clickOK);
            this.okCancelHelp1.clickCancel += new clickDelegateOK(this.okCancelHelp1_clickCancel);
            this.okCancelHelp1.clickHelp += new clickDelegateOK(this.okCancelHelp1_clickHelp);

            // These replace the default ValidTypes instances from the field initialisers, so the
            // pickers below get the calculator's rules.
            vtStoreIn = CalcData.getVTStoreIn();
            vtAllEquations = CalcData.getVTAllEquations();

            tpInsert.setStyleCalc();
            tpStoreResultsIn.setStyleCalc();

            //Set defaults;

            this.calcDataParent = (CalcData)this.cellParent.specific;
            // The result picker starts with the text of the stored eStoreIn, and the insert picker
            // starts empty; the third argument is true for a project or an embedded subroutine.
            tpStoreResultsIn.initialData(dictTagsLocal, vtStoreIn, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Renrorio.Element.getText(calcDataParent.eStoreIn, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpInsert.initialData(dictTagsLocal, this.vtAllEquations, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, "", true, form2Parent.myParentForm);

            // A blank eStoreIn marks a new cell, and the equation box then stays empty.
            if (!Element.getIsBlank(this.calcDataParent.eStoreIn))
            {
                string sTemp = "";
                for (int i = 0; i < this.calcDataParent.alElementMath.Count; i++)
                {
                    // The stored list interleaves tokens and symbols, so joining every element's
                    // text rebuilds the whole equation string.
                    sTemp += Element.getText((Element)calcDataParent.alElementMath[i], true, this.dictTagsLocal);
                }

                // This assignment raises TextChanged while bJustPressed is still false, so nothing
                // is parsed until the explicit call below.
                this.richTextBoxEx1.Text = sTemp;
                this.bJustPressed = true;
                this.textChangedFunction();
            }

            // Runs even when nothing was loaded, so the error list and bEquationValid describe the
            // current equation from the start.
            testIfOKShouldBeDisplayed();
        }

        /// <summary>
        /// A tag change reported by either picker refreshes both, since both read the same
        /// dictTagsLocal.
        /// </summary>
        private void eventTPUpdate(tagPicker inputTP, string sText)
        {
            this.tpStoreResultsIn.updateTagPicker();
            this.tpInsert.updateTagPicker();
        }

        private void tpStoreResultsIn_eventUpdateTag()
        {

        }

        /// <summary>
        /// Opens the calculator help page with the shell's default handler.
        /// </summary>
        private void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/calculator/");
        }

        /// <summary>
        /// Closes without touching calcDataParent or the parent's tag dictionary; Escape also
        /// reaches this through ProcessCmdKey.
        /// </summary>
        private void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Commits only when both the result tag picker and the parsed equation are valid;
        /// otherwise the dialog stays open.
        /// </summary>
        private void okCancelHelp1_clickOK()
        {

            // Only marks the label; the check below still decides whether anything is saved.
            if (bEquationValid == false)
            {
                errorProvider1.SetError(this.label8, "Fix Errors In Equation");
            }

            if (tpStoreResultsIn.getTagValid() && bEquationValid)
            {

                // Tag edits made in dictTagsLocal are written back to the parent first; the
                // equation list and the result tag are then copied into the cell.
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

                //store the equation in the rung.
                calcDataParent.alElementMath = calcDataLocal.alElementMath;  //set final equation.

                //store the equation's storage location.
                calcDataParent.eStoreIn = Element.transferTagPickerDataToElement(tpStoreResultsIn.myTPData);

                //Set OK button and set size
                form2Parent.bPopupOK = true;

                // drawDetailsCalculator gets a drawingCell wrapping this cell and a Graphics from
                // this form; its return value becomes the cell's height override, drawn with tag
                // names and decimal display.
                drawingCell dCell = new drawingCell();
                dCell.myCell = this.cellParent;

                Graphics g = this.CreateGraphics();
                this.cellParent.iCellHeightOverride =
                    drawingMain.drawDetailsCalculator(dCell, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
                g.Dispose();

                this.Close();
            }
        }

        /// <summary>
        /// Puts the caret in the equation box once the form loads.
        /// </summary>
        private void CalculatorSimple_Load(object sender, System.EventArgs e)
        {
            richTextBoxEx1.Focus();
        }

        /// <summary>
        /// Each digit, hex letter and bracket button follows the same order: set lastKeyPressed,
        /// call buttonPressedFunction to arm the parse and compute the caret target, then insert at
        /// the caret, which raises TextChanged and reparses.
        /// </summary>
        private void button0_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '0';
            // Must run before the insertion, because the insertion's TextChanged event reparses
            // only when bJustPressed is already set.
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "0";
        }
        private void button1_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '1';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "1";
        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '2';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "2";
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '3';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "3";
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '4';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "4";
        }

        private void button5_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '5';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "5";
        }

        private void button6_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '6';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "6";
        }

        private void button7_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '7';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "7";
        }

        private void button8_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '8';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "8";
        }

        private void button9_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '9';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "9";
        }

        /// <summary>
        /// Operators go in as space, symbol, space, each as its own armed insertion, so the text is
        /// reparsed three times. Example: "x" with the caret at 1 becomes "x + " with the caret
        /// ending at 4.
        /// </summary>
        private void buttonPlu_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '+';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "+";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        private void buttonMin_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '-';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "-";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        private void buttonMul_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '*';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "*";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        private void buttonDiv_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '/';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "/";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        private void buttonOpen_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '(';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "(";
        }

        private void buttonClose_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ')';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = ")";
        }

        /// <summary>
        /// Every text change, typed or set from code, lands here; textChangedFunction decides
        /// whether to act.
        /// </summary>
        private void richTextBoxEx1_TextChanged(object sender, System.EventArgs e)
        {
            textChangedFunction();
        }


        /// <summary>
        /// Reparses the box text into calcDataLocal.alElementMath: it strips markers of known tags,
        /// splits on operator characters, checks array brackets and indices into myErrors.myError,
        /// rebuilds the element list, redraws through writeToTB, moves the caret and refreshes the
        /// error list.
        /// </summary>
        private void textChangedFunction()
        {
            // Runs once per armed edit; the flag is cleared first, so the TextChanged events
            // raised by writeToTB's rewrite return here and do nothing.
            if (bJustPressed)
            {
                // myError holds a single code, and each check below overwrites it, so only the
                // last code set is reported.
                myErrors.myError = ValidTypes.myErrors.noError;
                bJustPressed = false;

                //Replace tags in RTB with values if they're now constant.
                string sTextSent = this.richTextBoxEx1.Text;
                sTextSent = sTextSent.Replace("\n", "");  //take out new lines for the purpose of tag replacement 

                //Replace any tags that are now constant.
                for (int i = 0; i < calcDataLocal.alElementMath.Count; i++)
                {
                    // For element i of the previous parse that validates as an address, the first
                    // "#" followed by i's digits is cut out; iLen counts the '#' plus the digits,
                    // so i = 12 removes the three characters "#12".
                    Element element = (Element)calcDataLocal.alElementMath[i];
                    tagPickerData tpData = new tagPickerData();
                    tpData.vtElement = vtAllEquations;
                    if (ValidTypes.getAddressChangeValid(ref tpData, element.sAddress, this.dictTagsLocal, false, false) == true)
                    {
                        int iPos = sTextSent.IndexOf("#" + i.ToString());
                        int iLen = 1 + i.ToString().Length;
                        if (iPos > -1)
                        {
                            sTextSent = sTextSent.Remove(iPos, iLen);
                        }
                    }
                }

                // Rebuilt from scratch from the split below; the stripping loop above had to read
                // the old list first.
                calcDataLocal.alElementMath = new ArrayList();

                //array of string values
                char[] cArray = { ' ', '+', '-', '/', '*', '(', ')', '&', '|', Convert.ToChar("⊕"), '~', '[', ']' };
                char[] cInput = sTextSent.ToCharArray(); ;

                // Adjacent delimiters leave empty tokens: "a + 3" splits into "a", "", "", "3".
                sArray = sTextSent.Split(cArray);           //the array of Strings that make up equation

                sArrayDelimiters = new string[sArray.Count() - 1];      //the array of operators between Strings that make up equation

                int iFirstErrorLocation = -1;

                int cumulativeLength = 0;
                int iDelimiter;
                for (iDelimiter = 0; iDelimiter < (sArray.Count() - 1); iDelimiter++)
                {
                    // Each token plus its one-character delimiter advances the offset, so the
                    // delimiter after token n sits at cumulativeLength - 1. For "a + 3" the
                    // offsets 2, 3 and 4 give ' ', '+' and ' '.
                    cumulativeLength += sArray[iDelimiter].Length + 1;
                    sArrayDelimiters[iDelimiter] = cInput[cumulativeLength - 1].ToString();
                }

                bool bFoundBracket = false;
                // Cleared on each parse; it then holds the last array tag found without a
                // following '['.
                myErrors.sArrayThatMustBeIndexed = "";
                //for-loop that discovers arrays that must be indexed.
                for (int i = 0; i < sArray.Count() ; i++)   
                {
                    // The token is validated as an array tag of any numeric type, constants
                    // included but not immediate values; plain numbers and non-array tags fail
                    // here and are skipped.
                    tagPickerData tpDataTemp = new tagPickerData();
                    tpDataTemp.vtElement.allowUI8 = true;
                    tpDataTemp.vtElement.allowFloat = true;
                    tpDataTemp.vtElement.allowI16 = true;
                    tpDataTemp.vtElement.allowI32 = true;
                    tpDataTemp.vtElement.arraySetting = ValidTypes.arrayOptions.Required;
                    tpDataTemp.vtElement.allowUI16 = true;
                    tpDataTemp.vtElement.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;    //Allow constants to be used as tags.

                    bool bDataSourceChangeValid = ValidTypes.getAddressChangeValid(ref tpDataTemp, sArray[i], this.dictTagsLocal, form2Parent.bIsProject, false);
                    if (bDataSourceChangeValid == true)
                    {   //This is where we check if arrays do not have a bracket somewhere after if.
                        bool bBracketFound = false;

                        // Scans forward from the delimiter right after the token, skipping spaces;
                        // the first other delimiter must be '['. The last token has no delimiter
                        // after it and always fails this.
                        if (i < sArrayDelimiters.Count())  //future quantity.
                        {
                            for (int ii = i; ii < sArrayDelimiters.Count(); ii++)       //will be the first address after an array address (if it exists)
                            {
                                if ((String.Compare(sArrayDelimiters[ii], "[")) == 0)  //the first address after an array address is '[', which is OK.
                                {
                                    bBracketFound = true;
                                    break;
                                }
                                else if (((String.Compare(sArrayDelimiters[ii], "")) != 0) && ((String.Compare(sArrayDelimiters[ii], " ")) != 0))
                                {
                                    break;
                                }
                            }
                        }

                        // An array used without an index sets the array error and names the token;
                        // a later unindexed array overwrites the name.
                        if (bBracketFound == false)
                        {
                            myErrors.sArrayThatMustBeIndexed = sArray[i];
                            myErrors.myError = ValidTypes.myErrors.array;
                        }
                    }
                }

                // Walks the delimiters once and allows one '[' open at a time; previousOpenBracket
                // and WhereClosedBracketIs are delimiter indices.
                int previousOpenBracket = -1;
                int WhereClosedBracketIs = -1;
                int k;
                int iHowManyValsInArrayIndex;
                for (int i = 0; i < ((sArrayDelimiters.Count())); i++)
                {
                    if ((String.Compare(sArrayDelimiters[i], "[")) == 0)
                    {
                        // Nested brackets such as "a[b[1]]" stop here with the too-many error.
                        if (bFoundBracket == true)
                        {
                            myErrors.myError = ValidTypes.myErrors.bracketOpenTooMany;
                            iFirstErrorLocation = i;
                            break;
                        }
                        else
                        {
                            bFoundBracket = true;
                            previousOpenBracket = i;
                            continue;
                        }
                    }
                    else if((String.Compare(sArrayDelimiters[i], "]")) == 0)
                    {
                        // A ']' with nothing open stops the walk.
                        if (bFoundBracket == false)
                        {
                            myErrors.myError = ValidTypes.myErrors.bracketOpenMissing;
                            iFirstErrorLocation = i;
                            break;
                        }
                        else
                        {
                            bFoundBracket = false;
                            WhereClosedBracketIs = i;

                            //counts how many values are inside the index.
                            iHowManyValsInArrayIndex = 0;

                            // Looks at each delimiter from the '[' up to the one before the ']',
                            // and at sArray[k+1], the token right after delimiter k. For "arr[5]"
                            // the delimiters are '[' at 0 and ']' at 1, so k = 0 checks the token
                            // "5".
                            for (k = previousOpenBracket; k < WhereClosedBracketIs; k++)
                            {
                                // Any delimiter inside the brackets other than a space, as in
                                // "arr[1+2]", makes the index invalid.
                                if (k != previousOpenBracket && //this get's around the indexOpen bracket
                                    (String.Compare(sArrayDelimiters[k], ""))!= 0 && 
                                    (String.Compare(sArrayDelimiters[k], " ")) != 0)    //if there's something between the index start and
                                {
                                    myErrors.myError = ValidTypes.myErrors.indexContainsSomethingOtherThanUI16;
                                    iFirstErrorLocation = k;
                                    break;
                                }

                                //identify if it's not blank and test if it
                                tagPickerData tpDataIndex = new tagPickerData();
                                // The index token must validate as a UI16 value from any data
                                // category, tag or number.
                                tpDataIndex.vtElement.allowUI16 = true;
                                tpDataIndex.vtElement.allowedDataCategories = ValidTypes.dataCategories.all;
                                if ((String.Compare(sArray[k + 1], "")) != 0)
                                {
                                    
                                    if (ValidTypes.getAddressChangeValid(ref tpDataIndex, sArray[k + 1], this.dictTagsLocal, form2Parent.bIsProject, false) == true)
                                    {
                                        // Only one value may sit inside the brackets; "arr[1 2]"
                                        // fails on the second.
                                        iHowManyValsInArrayIndex += 1;
                                        //Are test for Arrays Here
                                        if (iHowManyValsInArrayIndex > 1)
                                        {
                                            myErrors.myError = ValidTypes.myErrors.indexContainsSomethingOtherThanUI16;
                                            iFirstErrorLocation = k;
                                            break;
                                        }

                                        // Walks back from the token just before '[' to the nearest
                                        // non-blank token, which is the thing being indexed, and
                                        // stops at the first one found.
                                        for (int i2 = previousOpenBracket; i2 >= 0; i2--)
                                        {
                                            if (((String.Compare(sArray[i2], " ")) != 0) && ((String.Compare(sArray[i2], "")) != 0))
                                            {
                                                tagPickerData tpDataArray = new tagPickerData();
                                                tpDataArray.vtElement.allowUI8 = true;
                                                tpDataArray.vtElement.allowFloat = true;
                                                tpDataArray.vtElement.allowI16 = true;
                                                tpDataArray.vtElement.allowI32 = true;
                                                tpDataArray.vtElement.arraySetting = ValidTypes.arrayOptions.Required;
                                                tpDataArray.vtElement.allowUI16 = true;
                                                tpDataArray.vtElement.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;

                                                // That token must be an array tag; otherwise the
                                                // non-array error is set.
                                                bool bDataSourceChangeValidArr = ValidTypes.getAddressChangeValid(ref tpDataArray, sArray[i2], this.dictTagsLocal, form2Parent.bIsProject, false);

                                                if (bDataSourceChangeValidArr == true)
                                                {
                                                    // A tag used as the index is accepted without a size
                                                    // check.
                                                    if (tpDataIndex.dsAddress != dataSources.immediate)  
                                                    {
                                                        break;   //index CAN be a tag, but it can't contextualize another array...
                                                    }
                                                    
                                                    // For a number index, the array validation is rerun
                                                    // on "name[index]" with that index as the required
                                                    // size; a failure is reported as an index greater
                                                    // than the array size.
                                                    tpDataArray.vtElement.iRequiredArraySize = UInt16.Parse(tpDataIndex.sAddress);

                                                    string sTagArrayTemp = sArray[i2] + "[" + tpDataIndex.sAddress + "]";

                                                    bool bValidTagArray = ValidTypes.getAddressChangeValid(ref tpDataArray, sTagArrayTemp, this.dictTagsLocal, form2Parent.bIsProject, false);

                                                    if (bValidTagArray)
                                                    {
                                                        break;
                                                    }

                                                    this.myErrors.myError = ValidTypes.myErrors.indexGreaterThanSizeOfArray;
                                                    break;
                                                }
                                                else
                                                {
                                                    this.myErrors.myError = ValidTypes.myErrors.isntArray;
                                                    break;
                                                }
                                            }

                                        }

                                    }
                                    else
                                    {
                                        // A token that isn't a valid UI16 value stops the inner
                                        // scan and records its delimiter position.
                                        iHowManyValsInArrayIndex += 1;
                                        myErrors.myError = ValidTypes.myErrors.indexContainsSomethingOtherThanUI16;
                                        iFirstErrorLocation = k;
                                        break;
                                    }
                                }
                            }
                            // Nothing inside the brackets, as in "arr[]", sets the blank-index
                            // error, which doesn't stop the outer walk.
                            if (iHowManyValsInArrayIndex == 0)
                            {
                                myErrors.myError = ValidTypes.myErrors.blank;
                            }
                            // Only errors that recorded a location end the outer walk early.
                            if (iFirstErrorLocation != -1)
                            {
                                break;
                            }
                        }
                    }
                }
                // A '[' still open after the last delimiter overwrites any earlier code with the
                // close-missing error.
                if (bFoundBracket == true)
                {
                    myErrors.myError = ValidTypes.myErrors.bracketCloseMissing;
                }

                //update arraylist
                ArrayList alNewTags = new ArrayList();
                foreach (System.Collections.Generic.KeyValuePair<string, connection> kvp in dictTagsLocal.dict)
                {
                    tagPickerData tpData = new tagPickerData();
                    tpData.vtElement = vtAllEquations;
                    if (ValidTypes.getAddressChangeValid(ref tpData, kvp.Key, this.dictTagsLocal, false, false) == true)
                    {
                        alNewTags.Add(kvp.Key);
                    }
                }

                // Rebuilds the list as token, delimiter, token, ..., token, so n tokens give 2n-1
                // elements and token n sits at element 2n.
                for (int i = 0; i < sArray.Count(); i++)
                {
                    Element eToken = new Element();
                    eToken.sAddress = sArray[i];

                    // Empty tokens from adjacent delimiters are kept as blank elements so the
                    // interleaving stays intact.
                    if ((String.Compare(sArray[i].ToString(), "")) == 0)
                    {
                        eToken.dtAddress = dataTypes._blank;
                    }
                    else
                    {
                        tagPickerData tpData = new tagPickerData();
                        tpData.vtElement = vtAllEquations;
                        // The return value is ignored; only the data type it fills in is used.
                        ValidTypes.getAddressChangeValid(ref tpData, sArray[i], this.dictTagsLocal, false, false);
                        eToken.dtAddress = tpData.dtAddress;

                        if (tpData.errorAddress == ValidTypes.myErrors.newTag)  // user clicked "cancel" on add new tag popup, but it still gets added to externally available connections, so need to set as None.
                        {
                            eToken.dtAddress = dataTypes._none;
                        }
                    }
                    calcDataLocal.alElementMath.Add(eToken);

                    if (i < sArrayDelimiters.Count())
                    {
                        Element eDelimiter = new Element();
                        eDelimiter.sAddress = sArrayDelimiters[i];
                        eDelimiter.dtAddress = dataTypes._symbol;
                        calcDataLocal.alElementMath.Add(eDelimiter);
                    }
                }

                // Redraws the box from the new list; this also resets and fills the counters in
                // myErrors that testIfOKShouldBeDisplayed reads.
                writeToTB(calcDataLocal.alElementMath);

                string sRichTB = this.richTextBoxEx1.Text;
                char[] cRichTB = sRichTB.ToCharArray();

                // If the caret target lands just after a '#', checkIfSymbol may move it past a
                // symbol two characters on; the range check keeps iKeyPosition - 1 a valid index.
                if (iKeyPosition < sRichTB.Length && iKeyPosition > 0)
                {
                    if (cRichTB[iKeyPosition - 1] == '#')
                    {
                        iKeyPosition = checkIfSymbol(sRichTB, iKeyPosition);
                    }
                }

                // Must follow writeToTB, because it reads the counters writeToTB just set.
                testIfOKShouldBeDisplayed();

                // A backspace at the very start gives -1, which leaves the caret where the rewrite
                // put it.
                if (iKeyPosition >= 0)
                {
                    this.richTextBoxEx1.SelectionStart = iKeyPosition;
                }

                this.richTextBoxEx1.Focus();
            }
        }

        /// <summary>
        /// Handles keys before the controls see them: Escape cancels from anywhere in the dialog,
        /// and while the equation box has focus Ctrl+Z and Return are swallowed, so neither undo
        /// nor a line break reaches the box.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Escape means cancel
            if (keyData == Keys.Escape)
            {
                this.okCancelHelp1_clickCancel();
                return true;
            }

            if (this.richTextBoxEx1.Focused)
            {
                // Suppress other keystrokes
                if (keyData == (Keys.Z | Keys.Control) || keyData == Keys.Return)
                {
                    return true;
                }
            }

            // Let Windows Forms handle the rest
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns the index just past a space or operator character that sits exactly two places
        /// after iKeyPosition, trying space first and then each operator in turn; otherwise returns
        /// iKeyPosition unchanged. Example: with iKeyPosition 4 and a '+' at index 5, it returns 6.
        /// Each search starts at iKeyPosition - 1 and takes only the first match, so the same
        /// character at iKeyPosition - 1 or iKeyPosition hides one further on.
        /// </summary>
        private int checkIfSymbol(string sInput, int iKeyPosition)
        {            
            int checkSpace = sInput.IndexOf(' ', iKeyPosition-1);
            if (checkSpace == (iKeyPosition + 1))
            {
                return (checkSpace + 1);
            }

            int checkPositive = sInput.IndexOf('+', iKeyPosition - 1);
            if (checkPositive == (iKeyPosition + 1))
            {
                return (checkPositive + 1);
            }

            int checkNegative = sInput.IndexOf('-', iKeyPosition - 1);
            if (checkNegative == (iKeyPosition + 1))
            {
                return (checkNegative + 1);
            }

            int checkMultiply = sInput.IndexOf('*', iKeyPosition - 1);
            if (checkMultiply == (iKeyPosition + 1))
            {
                return (checkMultiply + 1);
            }

            int checkDivide = sInput.IndexOf('/', iKeyPosition - 1);
            if (checkDivide == (iKeyPosition + 1))
            {
                return (checkDivide + 1);
            }

            int checkParenOpen = sInput.IndexOf('(', iKeyPosition - 1);
            if (checkParenOpen == (iKeyPosition + 1))
            {
                return (checkParenOpen + 1);
            }

            int checkParenClose = sInput.IndexOf(')', iKeyPosition - 1);
            if (checkParenClose == (iKeyPosition + 1))
            {
                return (checkParenClose + 1);
            }

            int checkAnd = sInput.IndexOf('&', iKeyPosition-1);
            if (checkAnd == (iKeyPosition + 1))
            {
                return (checkAnd+1);
            }

            int checkOr = sInput.IndexOf('|', iKeyPosition-1);
            if (checkOr == (iKeyPosition + 1))
            {
                return (checkOr+1);
            }

            // The xor symbol is searched as a string, but it is one UTF-16 character, so the index
            // arithmetic matches the other checks.
            int checkXor = sInput.IndexOf("⊕",iKeyPosition-1);
            if (checkXor == (iKeyPosition + 1))
            {
                return (checkXor+1);
            }
            int checkComp = sInput.IndexOf('~', iKeyPosition-1);
            if (checkComp == (iKeyPosition + 1))
            {
                return (checkComp+1);
            }
            return iKeyPosition;
        }

        /// <summary>
        /// Clears the box and re-inserts every element in order, with tags of value types as links
        /// and everything else as plain text. Along the way it counts runs of values and operators,
        /// parenthesis depth, and the first and last math type into myErrors, then rebuilds
        /// alIndexToMathTextArray. Painting is paused for the rewrite and resumed at the end.
        /// </summary>
        private void writeToTB(ArrayList alInput)
        {
            // WM_SETREDRAW with 0 stops the box repainting during the many inserts; it is turned
            // back on with 1 and followed by Invalidate at the end.
            SendMessage(this.richTextBoxEx1.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            this.eventMask = SendMessage(this.richTextBoxEx1.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);

            // All tallies restart here, so they always describe only the list just passed in.
            myErrors.bAtLeastOneValExists = false;
            myErrors.bParenCountOK = false;
            myErrors.iParenMatchCount = 0;

            // Raises TextChanged, which does nothing because textChangedFunction has already
            // cleared bJustPressed.
            this.richTextBoxEx1.Text = "";      //empty contents of rich text box, as we're about to re-write it.

            myErrors.iValCountSinceOperator = 0;
            myErrors.iOperatorCountSinceVal = 0;
            myErrors.iInARowErrorStarts = -1;

            myErrors.bParenCountWentNegative = false;
            myErrors.mtFirst = CalcErrors.mathTypes.unassigned;
            myErrors.mtLast = CalcErrors.mathTypes.unassigned;
            for (int i = 0; i < alInput.Count; i++)     //iterate through all Strings (could be tags or actual values-- which are not tags-- or operators).
            {
                Element eTemp = (Element)alInput[i];

                // Anything that reads as a number under NumberStyles.Any counts as a value but is
                // not shown as a link.
                if (connection.isNumeric(eTemp.sAddress, NumberStyles.Any))
                {
                    richTextBoxEx1.InsertNonLink(eTemp.sAddress);

                    myErrors.mtLast = CalcErrors.mathTypes.val;

                    myErrors.bAtLeastOneValExists = true;
                    // A value resets the operator run and extends the value run. Once either run
                    // reaches 2, the other side's guard stops resetting it, so the first error
                    // sticks, with its start in iInARowErrorStarts. Example: "3 4" gives the
                    // elements "3", " ", "4"; the space isn't counted, so the value run reaches 2
                    // starting at element 0.
                    if (myErrors.iOperatorCountSinceVal < 2)
                    {
                        if (myErrors.iValCountSinceOperator == 0)
                        {
                            myErrors.iInARowErrorStarts = i;
                        }
                        myErrors.iValCountSinceOperator += 1;
                        myErrors.iOperatorCountSinceVal = 0;
                    }
                    if (myErrors.mtFirst == CalcErrors.mathTypes.unassigned)
                    {
                        myErrors.mtFirst = CalcErrors.mathTypes.val;
                    }
                }
                else
                {
                    // Non-numeric text is typed through the dictionary; only the listed value
                    // types become links and count as values.
                    dataTypes dt = Element.getDataTypeAddress(eTemp, this.dictTagsLocal);
                    switch (dt)
                    {
                        case default(dataTypes):
                        case dataTypes._none:
                        case dataTypes._symbol:
                            richTextBoxEx1.InsertNonLink(eTemp.sAddress); //variables and brackets
                            break;
                        case dataTypes._bit:
                        case dataTypes._ui16:
                        case dataTypes._i16:
                        case dataTypes._float:
                        case dataTypes._ui8:
                        case dataTypes._i32:
                            richTextBoxEx1.InsertLinkNew(eTemp.sAddress);

                            myErrors.mtLast = CalcErrors.mathTypes.val;

                            myErrors.bAtLeastOneValExists = true;
                            if (myErrors.iOperatorCountSinceVal < 2)
                            {
                                if (myErrors.iValCountSinceOperator == 0)
                                {
                                    myErrors.iInARowErrorStarts = i;
                                }
                                myErrors.iValCountSinceOperator += 1;
                                myErrors.iOperatorCountSinceVal = 0;
                            }
                            if (myErrors.mtFirst == CalcErrors.mathTypes.unassigned)
                            {
                                myErrors.mtFirst = CalcErrors.mathTypes.val;
                            }
                            break;
                    }
                }

                // A second switch on the text itself: spaces fall to default and touch no counter,
                // and parentheses change only the depth, so "3 (4)" still counts as two values in
                // a row.
                switch (eTemp.sAddress)
                {

                    case "(":
                        myErrors.iParenMatchCount++;
                        break;
                    case ")":
                        // Depth dropping below zero is latched even if later '(' bring the final
                        // count back to zero, as in ")(".
                        myErrors.iParenMatchCount--;
                        if (myErrors.iParenMatchCount < 0)
                        {
                            myErrors.bParenCountWentNegative = true;
                        }
                        break;
                    case "+":
                    case "-":
                    case "*":
                    case "/":
                    case "&":
                    case "|":
                    case "⊕":
                    case "~":
                    case "[":
                    case "]":

                        // '[' and ']' break a value run, but they neither count as an operator nor
                        // set mtLast, so "arr[5]" has no run errors.
                        if (eTemp.sAddress != "]" && eTemp.sAddress != "[")
                        {
                            myErrors.mtLast = CalcErrors.mathTypes.op;
                        }
                        if (myErrors.iValCountSinceOperator < 2)
                        {
                            if (myErrors.iOperatorCountSinceVal == 0)
                            {
                                myErrors.iInARowErrorStarts = i;
                            }
                            if (eTemp.sAddress != "]" && eTemp.sAddress != "[")
                            {
                                myErrors.iOperatorCountSinceVal++;
                            }
                            myErrors.iValCountSinceOperator = 0;
                        }
                        // A leading '-' doesn't set mtFirst, so "-3" isn't reported as starting
                        // with an operator; a leading '[' or ']' does count as an operator start.
                        if (myErrors.mtFirst == CalcErrors.mathTypes.unassigned && !(eTemp.sAddress == "-"))
                        {
                            myErrors.mtFirst = CalcErrors.mathTypes.op;
                        }
                        break;
                    default:
                        break;
                }
            }

            //create reverse index:
            alIndexToMathTextArray = new ArrayList();
            // Adds the element's index once per character of its text, so the elements "ab", " ",
            // "+" give the map 0, 0, 1, 2; elements typed _blank add nothing.
            for (int i = 0; i < alInput.Count; i++)     //iterate through all Strings in the equation array (could be tags or numbers or operators).
            {
                Element eTemp = (Element)alInput[i];

                switch (Element.getDataTypeAddress(eTemp, this.dictTagsLocal))
                {
                    case dataTypes._blank:
                        //do .. nothing
                        break;
                    case dataTypes._none:
                    default:
                        for (int ii = 0; ii < eTemp.sAddress.Length; ii++)
                        {
                            alIndexToMathTextArray.Add(i);
                        }
                        break;
                }
            }

            // Restores the event mask read at the start, then resumes painting and forces a
            // repaint.
            SendMessage(this.richTextBoxEx1.Handle, EM_SETEVENTMASK, 0, this.eventMask);
            SendMessage(this.richTextBoxEx1.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            this.richTextBoxEx1.Invalidate();
        }

        /// <summary>
        /// Lets through letters, digits, space, the characters ( ) + - * / &amp; | ~ [ ] and the
        /// characters equal to Keys.Delete and Keys.Back, clearing the error mark on label8; every
        /// other character is marked handled and never reaches the box, so ⊕ can only come from its
        /// button.
        /// </summary>
        private void richTextBoxEx1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((e.KeyChar >= 97) && (e.KeyChar <= 122) || (e.KeyChar >= 65) && (e.KeyChar <= 90) ||
                    (e.KeyChar >= 48) && (e.KeyChar <= 57) || (e.KeyChar == 45) || (e.KeyChar == 43) ||
                    (e.KeyChar == 42) || (e.KeyChar == 47) || (e.KeyChar == 40) || (e.KeyChar == 41) ||
                    (e.KeyChar == 38) || (e.KeyChar == 124) || (e.KeyChar == 126) || (e.KeyChar == 32) ||
                    (e.KeyChar == Convert.ToChar(Keys.Delete)) || (e.KeyChar == Convert.ToChar(Keys.Back)) ||
                    (e.KeyChar == 91) || (e.KeyChar == 93))
            {
                errorProvider1.SetError(label8, "");
            }
            else
            {
                e.Handled = true;
            }
        }

        private void richTextBoxEx1_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Fires before the key changes the text, so buttonPressedFunction arms the parse and
        /// computes the caret target from the current selection; KeyValue is cast straight to a
        /// char, so backspace arrives as 8.
        /// </summary>
        private void richTextBoxEx1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            lastKeyPressed = ((char)e.KeyValue);
            buttonPressedFunction();
        }

        /// <summary>
        /// Arms the next TextChanged to reparse and sets iKeyPosition, the caret index to restore
        /// afterwards. By default it is one past the caret; for '.' it is the caret itself; for
        /// backspace it is the caret when text is selected or the caret follows a tag marker, and
        /// otherwise one before the caret.
        /// </summary>
        private void buttonPressedFunction()
        {
            bJustPressed = true;


            // 8 is the backspace character that richTextBoxEx1_PreviewKeyDown passes in.
            if (lastKeyPressed == 8)
            {
                //This is a mess.  It 1st checks if there's something selected (highlighted) and then, if so, 
                //it had to sequence if a symbol preceded a highlight, and then what the character was highlighted

                bool bBackspacingFromSymbol = false;    //Is the cusor after a symbol?
                if (richTextBoxEx1.SelectionLength == 0)    //Is there an insertion point?
                {
                    char[] cInput = richTextBoxEx1.Text.ToCharArray();

                    // For each element index i that validates as an address, checks whether the
                    // text just before the caret is '#' plus i's digits, or that followed by one
                    // more character. Example: for i = 3 and caret 10, first the characters at 8
                    // and 9 must be '#' and '3', then those at 7 and 8.
                    for (int i = 0; i < calcDataLocal.alElementMath.Count; i++)
                    {
                        Element element = (Element)calcDataLocal.alElementMath[i];
                        tagPickerData tpData = new tagPickerData();
                        tpData.vtElement = vtAllEquations;
                        if (ValidTypes.getAddressChangeValid(ref tpData, element.sAddress.ToString(), this.dictTagsLocal, false, false))
                        {
                            string sDigits = "";
                            // iMarkerPos is where the '#' would be; a negative value means the
                            // caret is too close to the start for the marker to fit.
                            int iMarkerPos = richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - i.ToString().Length - 1;
                            if (iMarkerPos > -1)
                            {
                                char cMarker = cInput[iMarkerPos];

                                for (int ii = i.ToString().Length; ii > 0; ii--)
                                {
                                    sDigits = sDigits + cInput[richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - ii];
                                }
                                if (connection.isNumeric(sDigits, NumberStyles.Integer))
                                {
                                    if (Convert.ToInt32(sDigits) == i && cMarker == '#')
                                    {
                                        bBackspacingFromSymbol = true;
                                        iKeyPosition = richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - i.ToString().Length - 2;
                                        break;
                                    }
                                }
                            }
                            string sDigitsOneBack = "";
                            iMarkerPos = richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - i.ToString().Length - 2;
                            if (iMarkerPos > -1)
                            {
                                char cMarkerOneBack = cInput[iMarkerPos];
                                for (int ii = i.ToString().Length; ii > 0; ii--)
                                {
                                    sDigitsOneBack = sDigitsOneBack + cInput[richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - ii - 1];
                                }
                                if (connection.isNumeric(sDigitsOneBack, NumberStyles.Integer))
                                {
                                    if (Convert.ToInt32(sDigitsOneBack) == i && cMarkerOneBack == '#')
                                    {
                                        bBackspacingFromSymbol = true;
                                        iKeyPosition = richTextBoxEx1.SelectionStart + richTextBoxEx1.SelectionLength - i.ToString().Length - 2;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // With no marker found, the target is one before the caret.
                    if (bBackspacingFromSymbol == false)
                    {
                        this.iKeyPosition = richTextBoxEx1.SelectionStart - 1;
                    }
                    else
                    {
                        // After a marker, the target stays at the caret.
                        this.iKeyPosition = richTextBoxEx1.SelectionStart;
                    }
                }
                else  //Highlighted group gets deleted exclusively and insertion point is set at region.
                {
                    // A selected range is removed as a whole, so the caret target is its start.
                    this.iKeyPosition = richTextBoxEx1.SelectionStart;
                }
            }
            else if (lastKeyPressed == '.')
            {
                // '.' keeps the caret index unchanged rather than one past it.
                this.iKeyPosition = richTextBoxEx1.SelectionStart;
            }
            else
                this.iKeyPosition = richTextBoxEx1.SelectionStart + 1;
        }

        /// <summary>
        /// Acts only when MouseMove has set the arrow cursor over a token that validates as an
        /// address. For a non-bit tag found in dictTagsLocal, it opens the Addresses dialog for
        /// that tag, then copies, redraws and reparses the list and puts the caret back.
        /// </summary>
        private void richTextBoxEx1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.richTextBoxEx1.Cursor == Cursors.Arrow)
            {
                if (iPosition != -1)
                {
                    int iPositionTemp = iPosition;
                    // iPosition is a character index; alIndexToMathTextArray turns it into the
                    // element index.
                    string sTemp = ((Element)(calcDataLocal.alElementMath[((int)alIndexToMathTextArray[iPosition])])).sAddress;

                    if (this.dictTagsLocal.dict.ContainsKey(sTemp))  //'dict.ContainsKey(key)' is a function that returns 'true' if the Dictionary<K,V> contains the key being sought for.
                    {
                        // Bit tags are left alone, and clicking them does nothing.
                        if (this.dictTagsLocal.GetConn(sTemp).dataType != dataTypes._bit)
                        {
                            int iLengthBeforePopup = (sTemp).Length;

                            //Validtypes to send to Addresses
                            tagPickerData tpData = new tagPickerData();
                            tpData.vtElement = vtAllEquations;
                            tpData.sAddress = sTemp;
                            // The dialog gets dictTagsLocal and tpData, with vtAllEquations as the
                            // allowed types; ShowDialog blocks until it closes.
                            Addresses frmAddresses = new Addresses(this.dictTagsLocal, ref tpData, true, true, this.form2Parent.bIsProject, true, false, this.form2Parent.myParentForm.ipModule, this.form2Parent.myParentForm);
                            frmAddresses.ShowDialog();
                            frmAddresses.Dispose();
                            sTemp = tpData.sAddress;

                            int iSecondLength = (sTemp).Length;
                            int ipRichTBPositionTemp = richTextBoxEx1.SelectionStart;   //need to save RichTextBox insertion point, b/c will lose it when 1) browse returns something, or 2) date input (#toggle) is wrong.

                            ((Element)(calcDataLocal.alElementMath[((int)alIndexToMathTextArray[iPositionTemp])])).sAddress = sTemp;

                            alRecorded.Clear();
                            Element eCopy;
                            for (int i = 0; i < calcDataLocal.alElementMath.Count; i++)     //iterate through all Strings in the equation array (could be tags or numbers or operators).
                            {
                                eCopy = new Element();
                                // Redraws from copies made by Element.transferDataOnly rather than
                                // from calcDataLocal's list itself.
                                eCopy = Element.transferDataOnly((Element)calcDataLocal.alElementMath[i]);
                                alRecorded.Add(eCopy);
                            }

                            writeToTB(alRecorded);

                            this.richTextBoxEx1.SelectionStart = ipRichTBPositionTemp;  //put the cursor back where it is, b/c the act of creating new textbox in richtextbox loses insertion point.
                            this.bJustPressed = true;   //set bool to recompile equation
                            this.textChangedFunction(); //function to recompile equation
                        }
                    }
                }
            }
        }

        private void genericTBChange(TextBox tbInput, ValidTypes vtInput, string sInputKey)
        {
            testIfOKShouldBeDisplayed();
        }

        /// <summary>
        /// Rebuilds lbErrors from myErrors and the current element list and sets bEquationValid;
        /// when no message was listed, it also runs Solve.solveMath as a final check. It reads the
        /// counters left by the last writeToTB, so it must follow a parse.
        /// </summary>
        private void testIfOKShouldBeDisplayed()
        {
            bool noneExistsInEquation = false;  //if there is an undefined tag in the equation (this should never happen).
            lbErrors.Items.Clear();
            int iErrorLocUndef = -1;
            // Finds the first element whose data type resolves to _none, such as an unknown name
            // or a number that doesn't fit.
            for (int i = 0; i < calcDataLocal.alElementMath.Count; i++)
            {
                Element element = ((Element)(this.calcDataLocal.alElementMath[i]));
                if (Element.getDataTypeAddress(element, this.dictTagsLocal) == dataTypes._none)
                {
                    noneExistsInEquation = true;
                    iErrorLocUndef = i;
                    break;
                }
            }

            // Any one of these makes the equation invalid; the run counters stay latched at 2 once
            // a run error occurs, so a run anywhere in the list is caught here.
            if( 
                myErrors.bAtLeastOneValExists == false ||
                myErrors.bParenCountWentNegative == true ||
                noneExistsInEquation == true ||
                myErrors.iParenMatchCount != 0 ||
                myErrors.mtFirst == CalcErrors.mathTypes.op ||
                myErrors.mtLast == CalcErrors.mathTypes.op ||
                myErrors.iOperatorCountSinceVal > 1 ||
                myErrors.iValCountSinceOperator > 1 ||
                myErrors.myError != ValidTypes.myErrors.noError
                )
            {
                if (myErrors.bParenCountWentNegative)
                {
                    lbErrors.Items.Add("')' isn't preceeded by a '('");
                }
                if (noneExistsInEquation)
                {
                    string sErrorText = Element.getText((Element)this.calcDataLocal.alElementMath[iErrorLocUndef], true, this.dictTagsLocal);
                    // A _none element that still reads as an integer is reported as larger than 32
                    // bits; any other gets the generic message.
                    if (connection.isNumeric(sErrorText, NumberStyles.Integer))
                    {
                        lbErrors.Items.Add("Number " + sErrorText + " is larger than 32 bits");
                    }else{
                        lbErrors.Items.Add("Error at: " + sErrorText);
                    }
                }
                // The final depth gives the count: a depth of -2 lists "Missing 2 '('", and a
                // depth of 1 lists "Missing 1 ')'".
                if (myErrors.iParenMatchCount < 0)  // more ')' than '('
                {
                    lbErrors.Items.Add("Missing " + -myErrors.iParenMatchCount + " '('");
                }
                else if (myErrors.iParenMatchCount > 0)  // more '(' than ')'   
                {
                    lbErrors.Items.Add("Missing " + myErrors.iParenMatchCount + " ')'");
                }

                if (myErrors.mtFirst == CalcErrors.mathTypes.op)
                {
                    lbErrors.Items.Add("Cannot start with Operator");
                }
                if (myErrors.mtLast == CalcErrors.mathTypes.op)
                {
                    lbErrors.Items.Add("Cannot end with Operator");
                }
                if (myErrors.iOperatorCountSinceVal > 1)
                {
                    // iInARowErrorStarts indexes the element list, so the message names the
                    // element that began the run.
                    lbErrors.Items.Add(Element.getText((Element)calcDataLocal.alElementMath[myErrors.iInARowErrorStarts],true,dictTagsLocal) + " is followed by another Operator");
                }
                if (myErrors.iValCountSinceOperator > 1)
                {
                    lbErrors.Items.Add(Element.getText((Element)calcDataLocal.alElementMath[myErrors.iInARowErrorStarts], true, dictTagsLocal) + " is followed by another Number or Tag");
                }
                if (!myErrors.bAtLeastOneValExists)
                {
                    lbErrors.Items.Add("Doesn't contain Tag or number");
                }
                // At most one of these bracket or array messages can show, since myError holds a
                // single code.
                if (myErrors.myError == ValidTypes.myErrors.bracketOpenMissing)
                {
                    lbErrors.Items.Add("missing a opening '['");
                }
                if (myErrors.myError == ValidTypes.myErrors.bracketCloseMissing)
                {
                    lbErrors.Items.Add("missing a closing ']'");
                }
                if (myErrors.myError == ValidTypes.myErrors.bracketOpenTooMany)
                {
                    lbErrors.Items.Add("you've got an over-abundance of '['");
                }
                if (myErrors.myError == ValidTypes.myErrors.ArrayIndexNeedsToBeNumber)
                {
                    lbErrors.Items.Add("This array must be indexed with a fixed number");
                }
                if (myErrors.myError == ValidTypes.myErrors.bracketCloseTooMany)
                {
                    lbErrors.Items.Add("you've got an over-abundance of ']'");
                }
                if (myErrors.myError == ValidTypes.myErrors.indexContainsSomethingOtherThanUI16)
                {
                    lbErrors.Items.Add("contains non I16 index into array");
                }
                if (myErrors.myError == ValidTypes.myErrors.indexGreaterThanSizeOfArray)
                {
                    lbErrors.Items.Add("Tag index is greater than size of array");
                }
                if (myErrors.myError == ValidTypes.myErrors.isntArray)
                {
                    lbErrors.Items.Add("non-array is being indexed");
                }
                if (myErrors.myError == ValidTypes.myErrors.blank)
                {
                    lbErrors.Items.Add("array index is blank");
                }
                if (myErrors.myError == ValidTypes.myErrors.array)
                {
                    lbErrors.Items.Add("array '" + myErrors.sArrayThatMustBeIndexed + "' must be indexed");
                }
                this.bEquationValid = false;
            }
            else
            {
                this.bEquationValid = true;
            }

            // The solve runs only when nothing was listed; a failure there also clears
            // bEquationValid.
            if (lbErrors.Items.Count == 0)
            {
                // Prepares dictTagsLocal through Form1.setTempDictConns before solving; it is
                // passed by reference.
                Form1.setTempDictConns(ref this.dictTagsLocal);

                bool success = true;
                // success comes back false when solveMath can't evaluate the list, and that is
                // listed as too complex.
                Solve.solveMath(calcDataLocal, dictTagsLocal, ref success);
                if (!success)
                {
                    lbErrors.Items.Add("Calculation too complex");
                    this.bEquationValid = false;
                }
            }
        }

        private void tbStoreResultsIn_BackColorChanged(object sender, System.EventArgs e)
        {
            testIfOKShouldBeDisplayed();
        }

        /// <summary>
        /// Tracks the character under the mouse in iPosition and shows an arrow cursor over tokens
        /// that validate as addresses, the only places where a click opens the Addresses dialog;
        /// elsewhere it shows the I-beam.
        /// </summary>
        private void richTextBoxEx1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (richTextBoxEx1.Text != "")
            {
                Graphics g = this.richTextBoxEx1.CreateGraphics();
                StringFormat strFmt = new StringFormat(StringFormat.GenericTypographic);
                // Line height is the first line's measured height plus 1.5, rounded, so 14.2 gives
                // 16; points below the number of lines times that height, plus one, count as past
                // the text.
                double eachlineHeight = Math.Round(g.MeasureString(this.richTextBoxEx1.Lines[0], this.richTextBoxEx1.Font, this.richTextBoxEx1.Width, strFmt).Height + 1.5);
                strFmt.Dispose();
                g.Dispose();

                Point pLocation = new Point(e.X, e.Y);
                // GetCharIndexFromPosition returns the nearest character even for points beyond
                // the text; the height test below rejects points under the last line.
                iPosition = richTextBoxEx1.GetCharIndexFromPosition(pLocation);

                bool bOverAddress = false;
                // The index must also fall within the reverse map, which has no entries for blank
                // elements.
                if (((e.Y) < Convert.ToInt32(this.richTextBoxEx1.Lines.Count() * eachlineHeight) + 1) &&
                    (iPosition < alIndexToMathTextArray.Count))
                {
                    Element element = (Element)(calcDataLocal.alElementMath[(int)alIndexToMathTextArray[iPosition]]);
                    tagPickerData tpData = new tagPickerData();
                    tpData.vtElement = vtAllEquations;

                    if (ValidTypes.getAddressChangeValid(ref tpData, element.sAddress.ToString(), dictTagsLocal, false, false))
                    {
                        bOverAddress = true;
                    }
                }

                if (bOverAddress)
                {
                    this.richTextBoxEx1.Cursor = Cursors.Arrow;
                }
                else
                {
                    this.richTextBoxEx1.Cursor = Cursors.IBeam;
                }
            }
            else
            {
                // An empty box clears iPosition, so a click does nothing.
                iPosition = -1;
            }
        }

        /// <summary>
        /// Clears iPosition so that a later MouseDown without a move over the box does nothing.
        /// </summary>
        private void richTextBoxEx1_MouseLeave(object sender, System.EventArgs e)
        {
            iPosition = -1;
        }

        /// <summary>
        /// Inserts the insert picker's text at the caret and then a space, each insertion reparsing
        /// the equation; nothing is inserted when the picker's text is empty, but focus still
        /// returns to the box.
        /// </summary>
        private void bnInsert_Click(object sender, System.EventArgs e)
        {
            if (tpInsert.cb.Text != "")
            {
                bJustPressed = true;
                // The caret target is set by hand to just past the inserted text, since
                // buttonPressedFunction would add only one.
                iKeyPosition = richTextBoxEx1.SelectionStart + tpInsert.cb.Text.Length;
                richTextBoxEx1.SelectedText = tpInsert.cb.Text;
                // The trailing space then goes in as a normal armed key press.
                lastKeyPressed = ' ';
                buttonPressedFunction();
                richTextBoxEx1.SelectedText = " ";
            }

            richTextBoxEx1.Focus();
        }

        private void buttonAnd_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '&';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "&";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        private void buttonOr_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '|';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "|";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        /// <summary>
        /// '⊕' is the xor character that the parser splits on and that writeToTB counts as an
        /// operator.
        /// </summary>
        private void buttonXor_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '⊕';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "⊕";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        /// <summary>
        /// '~' is inserted in three armed steps like the other operators; writeToTB counts it as an
        /// operator, so an equation starting with it is reported.
        /// </summary>
        private void buttonComp_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";

            lastKeyPressed = '~';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "~";

            lastKeyPressed = ' ';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = " ";
        }

        /// <summary>
        /// Hex letters go in as plain text; whether the token is a number is decided later by
        /// connection.isNumeric in writeToTB and by the address validation.
        /// </summary>
        private void buttonA_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'A';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "A";

        }

        private void buttonB_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'B';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "B";

        }

        private void buttonC_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'C';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "C";

        }

        private void buttonD_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'D';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "D";

        }

        private void buttonE_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'E';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "E";

        }

        private void buttonF_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = 'F';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "F";

        }

        private void buttonDecimalPoint_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '.';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = ".";
        }

        /// <summary>
        /// Two armed insertions, '0' then 'x', each reparsing, leave "0x" for hex digits to follow.
        /// </summary>
        private void button0x_Click(object sender, System.EventArgs e)
        {
            lastKeyPressed = '0';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "0";

            lastKeyPressed = 'x';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "x";
        }

        /// <summary>
        /// Draws the fade across the top of the client area on every paint.
        /// </summary>
        private void CalculatorSimple_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
        }

        private void buttonArrayOpen_Click(object sender, EventArgs e)
        {
            lastKeyPressed = '[';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "[";
        }

        private void buttonArrayClose_Click(object sender, EventArgs e)
        {
            lastKeyPressed = ']';
            buttonPressedFunction();

            richTextBoxEx1.SelectedText = "]";
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components such as errorProvider1 and is disposed
            // only on an explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorSimple));
            this.buttonPlu = new System.Windows.Forms.Button();
            this.buttonMin = new System.Windows.Forms.Button();
            this.buttonMul = new System.Windows.Forms.Button();
            this.buttonDiv = new System.Windows.Forms.Button();
            this.richTextBoxEx1 = new RichTextBoxLinks.RichTextBoxEx();
            this.button3 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button0 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.buttonXor = new System.Windows.Forms.Button();
            this.buttonOr = new System.Windows.Forms.Button();
            this.buttonAnd = new System.Windows.Forms.Button();
            this.bnInsert = new System.Windows.Forms.Button();
            this.lbErrors = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.button0x = new System.Windows.Forms.Button();
            this.buttonA = new System.Windows.Forms.Button();
            this.buttonB = new System.Windows.Forms.Button();
            this.buttonC = new System.Windows.Forms.Button();
            this.buttonD = new System.Windows.Forms.Button();
            this.buttonE = new System.Windows.Forms.Button();
            this.buttonF = new System.Windows.Forms.Button();
            this.buttonDecimalPoint = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel43 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpStoreResultsIn = new Renrorio.tagPicker();
            this.flowLayoutPanel41 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel44 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel45 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel46 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel42 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpInsert = new Renrorio.tagPicker();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel38 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.buttonArrayOpen = new System.Windows.Forms.Button();
            this.buttonArrayClose = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel24 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel23 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel25 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel22 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel44.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPlu
            // 
            this.buttonPlu.BackColor = System.Drawing.SystemColors.Control;
            this.buttonPlu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPlu.Location = new System.Drawing.Point(165, 0);
            this.buttonPlu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPlu.Name = "buttonPlu";
            this.buttonPlu.Size = new System.Drawing.Size(54, 27);
            this.buttonPlu.TabIndex = 27;
            this.buttonPlu.Text = "+";
            this.buttonPlu.UseVisualStyleBackColor = false;
            this.buttonPlu.Click += new System.EventHandler(this.buttonPlu_Click);
            // 
            // buttonMin
            // 
            this.buttonMin.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMin.Location = new System.Drawing.Point(165, 0);
            this.buttonMin.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMin.Name = "buttonMin";
            this.buttonMin.Size = new System.Drawing.Size(54, 27);
            this.buttonMin.TabIndex = 23;
            this.buttonMin.Text = "-";
            this.buttonMin.UseVisualStyleBackColor = false;
            this.buttonMin.Click += new System.EventHandler(this.buttonMin_Click);
            // 
            // buttonMul
            // 
            this.buttonMul.BackColor = System.Drawing.SystemColors.Control;
            this.buttonMul.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonMul.Location = new System.Drawing.Point(165, 0);
            this.buttonMul.Margin = new System.Windows.Forms.Padding(0);
            this.buttonMul.Name = "buttonMul";
            this.buttonMul.Size = new System.Drawing.Size(54, 27);
            this.buttonMul.TabIndex = 18;
            this.buttonMul.Text = "*";
            this.buttonMul.UseVisualStyleBackColor = false;
            this.buttonMul.Click += new System.EventHandler(this.buttonMul_Click);
            // 
            // buttonDiv
            // 
            this.buttonDiv.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDiv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDiv.Location = new System.Drawing.Point(165, 0);
            this.buttonDiv.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDiv.Name = "buttonDiv";
            this.buttonDiv.Size = new System.Drawing.Size(54, 27);
            this.buttonDiv.TabIndex = 13;
            this.buttonDiv.Text = "/";
            this.buttonDiv.UseVisualStyleBackColor = false;
            this.buttonDiv.Click += new System.EventHandler(this.buttonDiv_Click);
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxEx1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.richTextBoxEx1.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxEx1.Location = new System.Drawing.Point(3, 0);
            this.richTextBoxEx1.Margin = new System.Windows.Forms.Padding(0);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(296, 66);
            this.richTextBoxEx1.TabIndex = 2;
            this.richTextBoxEx1.Text = "";
            this.richTextBoxEx1.Click += new System.EventHandler(this.richTextBoxEx1_Click);
            this.richTextBoxEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.richTextBoxEx1_MouseDown);
            this.richTextBoxEx1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.richTextBoxEx1_MouseMove);
            this.richTextBoxEx1.MouseLeave += new System.EventHandler(this.richTextBoxEx1_MouseLeave);
            this.richTextBoxEx1.TextChanged += new System.EventHandler(this.richTextBoxEx1_TextChanged);
            this.richTextBoxEx1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.richTextBoxEx1_PreviewKeyDown);
            this.richTextBoxEx1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxEx1_KeyPress);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button3.Location = new System.Drawing.Point(111, 0);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(54, 27);
            this.button3.TabIndex = 22;
            this.button3.Text = "3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button6.Location = new System.Drawing.Point(111, 0);
            this.button6.Margin = new System.Windows.Forms.Padding(0);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(54, 27);
            this.button6.TabIndex = 17;
            this.button6.Text = "6";
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.SystemColors.Control;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button9.Location = new System.Drawing.Point(111, 0);
            this.button9.Margin = new System.Windows.Forms.Padding(0);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(54, 27);
            this.button9.TabIndex = 12;
            this.button9.Text = "9";
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button2.Location = new System.Drawing.Point(57, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(54, 27);
            this.button2.TabIndex = 21;
            this.button2.Text = "2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button5.Location = new System.Drawing.Point(57, 0);
            this.button5.Margin = new System.Windows.Forms.Padding(0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(54, 27);
            this.button5.TabIndex = 16;
            this.button5.Text = "5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.SystemColors.Control;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button8.Location = new System.Drawing.Point(57, 0);
            this.button8.Margin = new System.Windows.Forms.Padding(0);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(54, 27);
            this.button8.TabIndex = 11;
            this.button8.Text = "8";
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button0
            // 
            this.button0.BackColor = System.Drawing.SystemColors.Control;
            this.button0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button0.Location = new System.Drawing.Point(3, 0);
            this.button0.Margin = new System.Windows.Forms.Padding(0);
            this.button0.Name = "button0";
            this.button0.Size = new System.Drawing.Size(54, 27);
            this.button0.TabIndex = 25;
            this.button0.Text = "0";
            this.button0.UseVisualStyleBackColor = false;
            this.button0.Click += new System.EventHandler(this.button0_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.Location = new System.Drawing.Point(3, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(54, 27);
            this.button1.TabIndex = 20;
            this.button1.Text = "1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button4.Location = new System.Drawing.Point(3, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(54, 27);
            this.button4.TabIndex = 15;
            this.button4.Text = "4";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.SystemColors.Control;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button7.Location = new System.Drawing.Point(3, 0);
            this.button7.Margin = new System.Windows.Forms.Padding(0);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(54, 27);
            this.button7.TabIndex = 10;
            this.button7.Text = "7";
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.SystemColors.Control;
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonClose.Location = new System.Drawing.Point(111, 0);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(54, 27);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = ")";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // buttonXor
            // 
            this.buttonXor.BackColor = System.Drawing.SystemColors.Control;
            this.buttonXor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonXor.Location = new System.Drawing.Point(219, 0);
            this.buttonXor.Margin = new System.Windows.Forms.Padding(0);
            this.buttonXor.Name = "buttonXor";
            this.buttonXor.Size = new System.Drawing.Size(80, 27);
            this.buttonXor.TabIndex = 24;
            this.buttonXor.Text = "Xor";
            this.buttonXor.UseVisualStyleBackColor = false;
            this.buttonXor.Click += new System.EventHandler(this.buttonXor_Click);
            // 
            // buttonOr
            // 
            this.buttonOr.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonOr.Location = new System.Drawing.Point(219, 0);
            this.buttonOr.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOr.Name = "buttonOr";
            this.buttonOr.Size = new System.Drawing.Size(80, 27);
            this.buttonOr.TabIndex = 19;
            this.buttonOr.Text = "Or       |";
            this.buttonOr.UseVisualStyleBackColor = false;
            this.buttonOr.Click += new System.EventHandler(this.buttonOr_Click);
            // 
            // buttonAnd
            // 
            this.buttonAnd.BackColor = System.Drawing.SystemColors.Control;
            this.buttonAnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonAnd.Location = new System.Drawing.Point(219, 0);
            this.buttonAnd.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAnd.Name = "buttonAnd";
            this.buttonAnd.Size = new System.Drawing.Size(80, 27);
            this.buttonAnd.TabIndex = 14;
            this.buttonAnd.Text = "And    &&";
            this.buttonAnd.UseVisualStyleBackColor = false;
            this.buttonAnd.Click += new System.EventHandler(this.buttonAnd_Click);
            // 
            // bnInsert
            // 
            this.bnInsert.BackColor = System.Drawing.SystemColors.Control;
            this.bnInsert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bnInsert.Location = new System.Drawing.Point(219, 0);
            this.bnInsert.Margin = new System.Windows.Forms.Padding(0);
            this.bnInsert.Name = "bnInsert";
            this.bnInsert.Size = new System.Drawing.Size(80, 27);
            this.bnInsert.TabIndex = 4;
            this.bnInsert.Text = "insert";
            this.bnInsert.UseVisualStyleBackColor = false;
            this.bnInsert.Click += new System.EventHandler(this.bnInsert_Click);
            // 
            // lbErrors
            // 
            this.lbErrors.FormattingEnabled = true;
            this.lbErrors.ItemHeight = 14;
            this.lbErrors.Location = new System.Drawing.Point(3, 14);
            this.lbErrors.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbErrors.Name = "lbErrors";
            this.lbErrors.Size = new System.Drawing.Size(296, 32);
            this.lbErrors.TabIndex = 136;
            this.lbErrors.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 14);
            this.label8.TabIndex = 135;
            this.label8.Text = "Errors in Equation:";
            // 
            // button0x
            // 
            this.button0x.BackColor = System.Drawing.SystemColors.Control;
            this.button0x.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button0x.Location = new System.Drawing.Point(3, 0);
            this.button0x.Margin = new System.Windows.Forms.Padding(0);
            this.button0x.Name = "button0x";
            this.button0x.Size = new System.Drawing.Size(54, 27);
            this.button0x.TabIndex = 5;
            this.button0x.Text = "0x";
            this.button0x.UseVisualStyleBackColor = false;
            this.button0x.Click += new System.EventHandler(this.button0x_Click);
            // 
            // buttonA
            // 
            this.buttonA.BackColor = System.Drawing.SystemColors.Control;
            this.buttonA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonA.Location = new System.Drawing.Point(3, 0);
            this.buttonA.Margin = new System.Windows.Forms.Padding(0);
            this.buttonA.Name = "buttonA";
            this.buttonA.Size = new System.Drawing.Size(54, 27);
            this.buttonA.TabIndex = 28;
            this.buttonA.Text = "A";
            this.buttonA.UseVisualStyleBackColor = false;
            this.buttonA.Click += new System.EventHandler(this.buttonA_Click);
            // 
            // buttonB
            // 
            this.buttonB.BackColor = System.Drawing.SystemColors.Control;
            this.buttonB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonB.Location = new System.Drawing.Point(57, 0);
            this.buttonB.Margin = new System.Windows.Forms.Padding(0);
            this.buttonB.Name = "buttonB";
            this.buttonB.Size = new System.Drawing.Size(54, 27);
            this.buttonB.TabIndex = 29;
            this.buttonB.Text = "B";
            this.buttonB.UseVisualStyleBackColor = false;
            this.buttonB.Click += new System.EventHandler(this.buttonB_Click);
            // 
            // buttonC
            // 
            this.buttonC.BackColor = System.Drawing.SystemColors.Control;
            this.buttonC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonC.Location = new System.Drawing.Point(111, 0);
            this.buttonC.Margin = new System.Windows.Forms.Padding(0);
            this.buttonC.Name = "buttonC";
            this.buttonC.Size = new System.Drawing.Size(54, 27);
            this.buttonC.TabIndex = 30;
            this.buttonC.Text = "C";
            this.buttonC.UseVisualStyleBackColor = false;
            this.buttonC.Click += new System.EventHandler(this.buttonC_Click);
            // 
            // buttonD
            // 
            this.buttonD.BackColor = System.Drawing.SystemColors.Control;
            this.buttonD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonD.Location = new System.Drawing.Point(165, 0);
            this.buttonD.Margin = new System.Windows.Forms.Padding(0);
            this.buttonD.Name = "buttonD";
            this.buttonD.Size = new System.Drawing.Size(54, 27);
            this.buttonD.TabIndex = 31;
            this.buttonD.Text = "D";
            this.buttonD.UseVisualStyleBackColor = false;
            this.buttonD.Click += new System.EventHandler(this.buttonD_Click);
            // 
            // buttonE
            // 
            this.buttonE.BackColor = System.Drawing.SystemColors.Control;
            this.buttonE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonE.Location = new System.Drawing.Point(219, 0);
            this.buttonE.Margin = new System.Windows.Forms.Padding(0);
            this.buttonE.Name = "buttonE";
            this.buttonE.Size = new System.Drawing.Size(54, 27);
            this.buttonE.TabIndex = 32;
            this.buttonE.Text = "E";
            this.buttonE.UseVisualStyleBackColor = false;
            this.buttonE.Click += new System.EventHandler(this.buttonE_Click);
            // 
            // buttonF
            // 
            this.buttonF.BackColor = System.Drawing.SystemColors.Control;
            this.buttonF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonF.Location = new System.Drawing.Point(3, 31);
            this.buttonF.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.buttonF.Name = "buttonF";
            this.buttonF.Size = new System.Drawing.Size(54, 27);
            this.buttonF.TabIndex = 152;
            this.buttonF.Text = "F";
            this.buttonF.UseVisualStyleBackColor = false;
            this.buttonF.Click += new System.EventHandler(this.buttonF_Click);
            // 
            // buttonDecimalPoint
            // 
            this.buttonDecimalPoint.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDecimalPoint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDecimalPoint.Location = new System.Drawing.Point(111, 0);
            this.buttonDecimalPoint.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDecimalPoint.Name = "buttonDecimalPoint";
            this.buttonDecimalPoint.Size = new System.Drawing.Size(54, 27);
            this.buttonDecimalPoint.TabIndex = 26;
            this.buttonDecimalPoint.Text = ".";
            this.buttonDecimalPoint.UseVisualStyleBackColor = false;
            this.buttonDecimalPoint.Click += new System.EventHandler(this.buttonDecimalPoint_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 14);
            this.label1.TabIndex = 154;
            this.label1.Text = "Store Result In:";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.label1);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel41);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel44);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel46);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(9, 9);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel7.Size = new System.Drawing.Size(299, 457);
            this.flowLayoutPanel7.TabIndex = 261;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel43);
            this.flowLayoutPanel1.Controls.Add(this.tpStoreResultsIn);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 14);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel1.TabIndex = 271;
            // 
            // flowLayoutPanel43
            // 
            this.flowLayoutPanel43.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel43.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel43.Name = "flowLayoutPanel43";
            this.flowLayoutPanel43.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel43.TabIndex = 150;
            // 
            // tpStoreResultsIn
            // 
            this.tpStoreResultsIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStoreResultsIn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpStoreResultsIn.Location = new System.Drawing.Point(3, 0);
            this.tpStoreResultsIn.Margin = new System.Windows.Forms.Padding(0);
            this.tpStoreResultsIn.Name = "tpStoreResultsIn";
            this.tpStoreResultsIn.Size = new System.Drawing.Size(216, 22);
            this.tpStoreResultsIn.TabIndex = 1;
            // 
            // flowLayoutPanel41
            // 
            this.flowLayoutPanel41.Location = new System.Drawing.Point(0, 41);
            this.flowLayoutPanel41.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel41.Name = "flowLayoutPanel41";
            this.flowLayoutPanel41.Size = new System.Drawing.Size(299, 7);
            this.flowLayoutPanel41.TabIndex = 272;
            // 
            // flowLayoutPanel44
            // 
            this.flowLayoutPanel44.Controls.Add(this.flowLayoutPanel45);
            this.flowLayoutPanel44.Controls.Add(this.richTextBoxEx1);
            this.flowLayoutPanel44.Location = new System.Drawing.Point(0, 48);
            this.flowLayoutPanel44.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel44.Name = "flowLayoutPanel44";
            this.flowLayoutPanel44.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel44.Size = new System.Drawing.Size(299, 66);
            this.flowLayoutPanel44.TabIndex = 272;
            // 
            // flowLayoutPanel45
            // 
            this.flowLayoutPanel45.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel45.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel45.Name = "flowLayoutPanel45";
            this.flowLayoutPanel45.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel45.TabIndex = 150;
            // 
            // flowLayoutPanel46
            // 
            this.flowLayoutPanel46.Location = new System.Drawing.Point(0, 114);
            this.flowLayoutPanel46.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel46.Name = "flowLayoutPanel46";
            this.flowLayoutPanel46.Size = new System.Drawing.Size(299, 5);
            this.flowLayoutPanel46.TabIndex = 273;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel42);
            this.flowLayoutPanel3.Controls.Add(this.tpInsert);
            this.flowLayoutPanel3.Controls.Add(this.bnInsert);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 119);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel3.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel3.TabIndex = 264;
            // 
            // flowLayoutPanel42
            // 
            this.flowLayoutPanel42.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel42.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel42.Name = "flowLayoutPanel42";
            this.flowLayoutPanel42.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel42.TabIndex = 149;
            // 
            // tpInsert
            // 
            this.tpInsert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpInsert.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tpInsert.Location = new System.Drawing.Point(3, 0);
            this.tpInsert.Margin = new System.Windows.Forms.Padding(0);
            this.tpInsert.Name = "tpInsert";
            this.tpInsert.Size = new System.Drawing.Size(216, 22);
            this.tpInsert.TabIndex = 3;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Location = new System.Drawing.Point(0, 146);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(299, 7);
            this.flowLayoutPanel14.TabIndex = 273;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel38);
            this.flowLayoutPanel2.Controls.Add(this.button0x);
            this.flowLayoutPanel2.Controls.Add(this.buttonOpen);
            this.flowLayoutPanel2.Controls.Add(this.buttonClose);
            this.flowLayoutPanel2.Controls.Add(this.buttonArrayOpen);
            this.flowLayoutPanel2.Controls.Add(this.buttonArrayClose);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 153);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel2.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // flowLayoutPanel38
            // 
            this.flowLayoutPanel38.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel38.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel38.Name = "flowLayoutPanel38";
            this.flowLayoutPanel38.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel38.TabIndex = 147;
            // 
            // buttonOpen
            // 
            this.buttonOpen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonOpen.Location = new System.Drawing.Point(57, 0);
            this.buttonOpen.Margin = new System.Windows.Forms.Padding(0);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(54, 27);
            this.buttonOpen.TabIndex = 6;
            this.buttonOpen.Text = "(";
            this.buttonOpen.UseVisualStyleBackColor = false;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonArrayOpen
            // 
            this.buttonArrayOpen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonArrayOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonArrayOpen.Location = new System.Drawing.Point(165, 0);
            this.buttonArrayOpen.Margin = new System.Windows.Forms.Padding(0);
            this.buttonArrayOpen.Name = "buttonArrayOpen";
            this.buttonArrayOpen.Size = new System.Drawing.Size(54, 27);
            this.buttonArrayOpen.TabIndex = 8;
            this.buttonArrayOpen.Text = "[";
            this.buttonArrayOpen.UseVisualStyleBackColor = false;
            this.buttonArrayOpen.Click += new System.EventHandler(this.buttonArrayOpen_Click);
            // 
            // buttonArrayClose
            // 
            this.buttonArrayClose.BackColor = System.Drawing.SystemColors.Control;
            this.buttonArrayClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonArrayClose.Location = new System.Drawing.Point(219, 0);
            this.buttonArrayClose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonArrayClose.Name = "buttonArrayClose";
            this.buttonArrayClose.Size = new System.Drawing.Size(54, 27);
            this.buttonArrayClose.TabIndex = 9;
            this.buttonArrayClose.Text = "]";
            this.buttonArrayClose.UseVisualStyleBackColor = false;
            this.buttonArrayClose.Click += new System.EventHandler(this.buttonArrayClose_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel18);
            this.flowLayoutPanel4.Controls.Add(this.button7);
            this.flowLayoutPanel4.Controls.Add(this.button8);
            this.flowLayoutPanel4.Controls.Add(this.button9);
            this.flowLayoutPanel4.Controls.Add(this.buttonDiv);
            this.flowLayoutPanel4.Controls.Add(this.buttonAnd);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 180);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel4.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel4.TabIndex = 6;
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel18.TabIndex = 153;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel24);
            this.flowLayoutPanel5.Controls.Add(this.button4);
            this.flowLayoutPanel5.Controls.Add(this.button5);
            this.flowLayoutPanel5.Controls.Add(this.button6);
            this.flowLayoutPanel5.Controls.Add(this.buttonMul);
            this.flowLayoutPanel5.Controls.Add(this.buttonOr);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 207);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel5.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel5.TabIndex = 7;
            // 
            // flowLayoutPanel24
            // 
            this.flowLayoutPanel24.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel24.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel24.Name = "flowLayoutPanel24";
            this.flowLayoutPanel24.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel24.TabIndex = 154;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel23);
            this.flowLayoutPanel6.Controls.Add(this.button1);
            this.flowLayoutPanel6.Controls.Add(this.button2);
            this.flowLayoutPanel6.Controls.Add(this.button3);
            this.flowLayoutPanel6.Controls.Add(this.buttonMin);
            this.flowLayoutPanel6.Controls.Add(this.buttonXor);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 234);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel6.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel6.TabIndex = 8;
            // 
            // flowLayoutPanel23
            // 
            this.flowLayoutPanel23.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel23.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            this.flowLayoutPanel23.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel23.TabIndex = 153;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel25);
            this.flowLayoutPanel8.Controls.Add(this.button0);
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel8.Controls.Add(this.buttonDecimalPoint);
            this.flowLayoutPanel8.Controls.Add(this.buttonPlu);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 261);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel8.Size = new System.Drawing.Size(299, 27);
            this.flowLayoutPanel8.TabIndex = 9;
            // 
            // flowLayoutPanel25
            // 
            this.flowLayoutPanel25.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel25.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel25.Name = "flowLayoutPanel25";
            this.flowLayoutPanel25.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel25.TabIndex = 155;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Location = new System.Drawing.Point(57, 0);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel9.Size = new System.Drawing.Size(54, 27);
            this.flowLayoutPanel9.TabIndex = 269;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.flowLayoutPanel22);
            this.flowLayoutPanel10.Controls.Add(this.buttonA);
            this.flowLayoutPanel10.Controls.Add(this.buttonB);
            this.flowLayoutPanel10.Controls.Add(this.buttonC);
            this.flowLayoutPanel10.Controls.Add(this.buttonD);
            this.flowLayoutPanel10.Controls.Add(this.buttonE);
            this.flowLayoutPanel10.Controls.Add(this.buttonF);
            this.flowLayoutPanel10.Location = new System.Drawing.Point(0, 288);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel10.Size = new System.Drawing.Size(299, 66);
            this.flowLayoutPanel10.TabIndex = 10;
            // 
            // flowLayoutPanel22
            // 
            this.flowLayoutPanel22.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel22.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel22.Name = "flowLayoutPanel22";
            this.flowLayoutPanel22.Size = new System.Drawing.Size(3, 31);
            this.flowLayoutPanel22.TabIndex = 152;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Location = new System.Drawing.Point(0, 354);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(299, 5);
            this.flowLayoutPanel12.TabIndex = 274;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.label8);
            this.flowLayoutPanel11.Controls.Add(this.lbErrors);
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 359);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.flowLayoutPanel11.Size = new System.Drawing.Size(299, 80);
            this.flowLayoutPanel11.TabIndex = 270;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.Location = new System.Drawing.Point(0, 439);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(299, 5);
            this.flowLayoutPanel13.TabIndex = 275;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 475);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(318, 30);
            this.okCancelHelp1.TabIndex = 126;
            this.okCancelHelp1.TabStop = false;
            // 
            // CalculatorSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(318, 505);
            this.Controls.Add(this.flowLayoutPanel7);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CalculatorSimple";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calculator";
            this.Load += new System.EventHandler(this.CalculatorSimple_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CalculatorSimple_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel44.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Models one hardware module as a square button on a setup canvas. It holds the module's identity
 * codes, a list of port objects and its selection and hover state, and it paints itself with GDI+.
 * Three static factories build a button: ReadModuleDefinitionFromDetails picks a hard-coded port
 * layout from a board type and detail words, ReadModuleDefinition takes a layout the caller
 * already has, and getIOFromName picks a layout from a name string. transferDataOnly copies the
 * data fields into a fresh button. drawButton lays out the face from the static iLength,
 * TitleForDisplay and the DigitalIn through Thermocouples counters, and it uses getRoundedGloss
 * for the highlight shape.
 */
using System;
using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Renrorio
{
    /// <summary>
    /// Every factory starts from a default instance, so any field a branch does not assign keeps
    /// the initial value given below. Anyone adding a layout must set each field that drawButton,
    /// the counters or transferDataOnly read.
    /// </summary>
    public class setupHardwareIOButton
    {
        /// <summary>
        /// Top-left corner of the button in the coordinates of the Graphics passed to drawButton.
        /// Every shape, string and icon drawn for the button is offset by this point.
        /// </summary>
        private Point ptLocation = new Point();
        /// <summary>
        /// Chooses the icon drawn below the text. drawButton draws a sine wave for sin, a sine wave
        /// plus a thermometer for thermometer, and no icon for any other value.
        /// </summary>
        public images myImage = images.none;
        /// <summary>
        /// The factories that take an input button copy this string from it, and transferDataOnly
        /// calls ToString on it. A null value there therefore throws NullReferenceException, so it
        /// should stay at least an empty string.
        /// </summary>
        public string sESub = "";

        /// <summary>
        /// Like the other 65535 and -1 defaults in this group, this value stays unchanged when a
        /// factory branch does not assign the field. An unmatched board type or name can therefore
        /// be recognised by the default surviving.
        /// </summary>
        public ushort mod_type = 65535;
        public ushort SWver = 65535;
        /// <summary>
        /// This is an int rather than a ushort because the factories fold the top four bits of the
        /// product word into it. The calculation is traced in ReadModuleDefinitionFromDetails.
        /// </summary>
        public int org_Code = -1;
        public ushort prod_code = UInt16.MaxValue;

        /// <summary>
        /// Only some branches assign this field, and getIOFromName never does, so buttons built
        /// from a name keep 255.
        /// </summary>
        public byte numPorts = 255;
        /// <summary>
        /// The list holds port objects. Every reader casts each element to port, so an element of
        /// any other type throws InvalidCastException when the list is counted, copied or drawn.
        /// </summary>
        public ArrayList alPorts = new ArrayList();

        /// <summary>
        /// Can stay null when no factory branch names the module. TitleForDisplay then returns null
        /// and drawButton skips the title row.
        /// </summary>
        private string sTitle;
        private string sTitleForDisplay;
        /// <summary>
        /// Drives the fill and text colours, whether the gloss is drawn and the inset outline in
        /// drawButton.
        /// </summary>
        private bool bSelected;
        public bool bIsCPU;
        public bool bHoveringOver;
        /// <summary>
        /// Set from bit 14 of Detail2 in ReadModuleDefinitionFromDetails. Elsewhere in this class
        /// it is only copied.
        /// </summary>
        public bool bEEPROM_CPU;
        /// <summary>
        /// Set from bit 15 of Detail2 in ReadModuleDefinitionFromDetails. Elsewhere in this class
        /// it is only copied.
        /// </summary>
        public bool bEEPROM_128K;
        /// <summary>
        /// No factory here assigns this field; transferDataOnly carries it across to the copy.
        /// </summary>
        public uint programCheckSum;

        /// <summary>
        /// Returns null for a null input. Otherwise it builds a new button, copies the identity
        /// codes, flags, title, image and location, and fills a new list with the result of
        /// port.transferDataOnly for each port, so the copy never shares the input's ArrayList
        /// object. Selection and hover state are not copied and start false on the copy.
        /// </summary>
        public static setupHardwareIOButton transferDataOnly(setupHardwareIOButton inputButton)
        {
            if (inputButton != null)
            {
                setupHardwareIOButton outputButton = new setupHardwareIOButton();

                outputButton.bIsCPU = inputButton.bIsCPU;
                outputButton.bEEPROM_CPU = inputButton.bEEPROM_CPU;
                outputButton.bEEPROM_128K = inputButton.bEEPROM_128K;
                outputButton.Title = inputButton.Title;
                // Point is a struct, so the copy gets its own location value and moving one button
                // does not move the other.
                outputButton.Location = inputButton.Location;
                outputButton.Image = inputButton.Image;
                outputButton.mod_type = inputButton.mod_type;
                outputButton.SWver = inputButton.SWver;
                outputButton.org_Code = inputButton.org_Code;
                outputButton.prod_code = inputButton.prod_code;
                outputButton.numPorts = inputButton.numPorts;
                outputButton.programCheckSum = inputButton.programCheckSum;
                // Throws NullReferenceException if the input's sESub is null.
                outputButton.sESub = inputButton.sESub.ToString();

                // Converts the ports in index order, so the copy keeps the input's port order.
                for (int i = 0; i < inputButton.alPorts.Count; i++)
                {
                    port inPort = (port)inputButton.alPorts[i];
                    port outPort = port.transferDataOnly(inPort);
                    outputButton.alPorts.Add(outPort);
                }
                return outputButton;
            }
            return null;
        }
        public images Image
        {
            get
            {
                return myImage;
            }
            set
            {
                myImage = value;
            }
        }
        /// <summary>
        /// The property and the public field bHoveringOver hold the same state. drawButton reads
        /// the property to choose the hover fill and the darker gloss.
        /// </summary>
        public bool HoveringOver
        {
            get
            {
                return bHoveringOver;
            }
            set
            {
                bHoveringOver = value;
            }
        }

        /// <summary>
        /// Builds a button from the identity words plus four detail words. The board type picks a
        /// branch, and inside most branches exact Detail values pick one hard-coded layout. The
        /// else-if chain is order sensitive: board type 0x1041 with one specific
        /// Detail1/Detail2/Detail3 combination is kept out of the first 0x1041 branch so that it
        /// reaches the later 0x1040-or-0x1041 branch. An unknown board type returns a button with a
        /// null title, no ports and mod_type 65535.
        /// </summary>
        public static setupHardwareIOButton ReadModuleDefinitionFromDetails(UInt16 board_type, UInt16 SWverIn, UInt16 org_codeIn, UInt16 prod_codeIn, bool bIsCPUIn, UInt16 Detail1, UInt16 Detail2, UInt16 Detail3, UInt16 Detail4, setupHardwareIOButton inputSetupHardwareButton)
        {
            setupHardwareIOButton button = new setupHardwareIOButton();

            // Only sESub is taken from the input button; its ports and codes are ignored, and a
            // null input is allowed.
            if (inputSetupHardwareButton != null)
            {
                button.sESub = inputSetupHardwareButton.sESub.ToString();
            }

            button.bIsCPU = bIsCPUIn;
            button.SWver = SWverIn;
            // The top four bits of prod_codeIn move into org_Code and the low twelve stay in
            // prod_code. For example, org_codeIn 3 with prod_codeIn 0x5123 gives org_Code 3 * 16 +
            // 5 = 53 and prod_code 0x123. The arithmetic runs in int, so even 65535 with 0xFFFF
            // gives 1048575 without overflow.
            button.org_Code = org_codeIn * 16 + (prod_codeIn / 4096);
            button.prod_code = (UInt16)(prod_codeIn & 0x0FFF);

            // Each flag is only set to true here, never cleared, on a fresh button. For example,
            // Detail2 0xC000 sets both flags, while 0x4000 sets only bEEPROM_CPU; 0x4000 is the
            // exact Detail2 value that the first 0x1041 inner case requires.
            if ((Detail2 & 0x8000) >= 1)
            {
                button.bEEPROM_128K = true;
            }
            if ((Detail2 & 0x4000) >= 1)
            {
                button.bEEPROM_CPU = true;
            }

            // In this branch the layout depends on Detail1 alone. An unlisted Detail1 still gets
            // mod_type 0x1000 but no title and no ports.
            if (board_type == 0x1000)  //// I/O modules
            {
                if (Detail1 == 198)
                {
                    button.sTitle = "Ace 11";
                    button.numPorts = 2;
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                }
                else if (Detail1 == 396)
                {
                    button.sTitle = "Ace 22";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                }
                else if (Detail1 == 12684)  // 0x318C
                {
                    button.sTitle = "Ace 222";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 6, dataTypes._i16, port.portTypes.analogIn));
                }

                button.mod_type = 0x1000;
            }
            else if (board_type == 0x1480)  //// 5248 //// 0x1480
            {
                // Only this exact Detail1/Detail2 pair produces a layout. Any other pair keeps
                // mod_type 0x1480 with no title and no ports.
                if (Detail1 == 4486 && Detail2 == 16418)
                {
                    button.sTitle = "Branch 148X";
                    button.numPorts = 7;
                    button.alPorts.Add(new port(0, 4, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(0, 2, dataTypes._ui16, port.portTypes.analogOut, 4));
                    button.alPorts.Add(new port(1, 1, dataTypes._none, port.portTypes.RS232));
                    button.alPorts.Add(new port(1, 2, dataTypes._float, port.portTypes.thermocoupleIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }

                button.mod_type = 0x1480;  // IO_CPU_NO_PORTS_DEFINED
            }
            else if (board_type == 0x1041 && !(Detail1 == 6540 && Detail2 == 288 && Detail3 == 0x0010))  //// 4177 //// 0x1041
            {
                // All four detail words must match exactly; any difference leaves the layout
                // empty.
                if (Detail1 == 3468 && Detail2 == 0x4000 && Detail3 == 0x0010 && Detail4 == 0x0000)
                {
                    button.sTitle = "Ace 5150";
                    button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));

                    button.mod_type = 0x1041;// COO_ACE_5150
                }
                button.IsCPU = true;
            }
            else if (board_type == 0x1086)  //// 4230 //// 0x1086
            {
                button.sTitle = "Ace 709X";

                button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 0));
                button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                button.alPorts.Add(new port(1, 4, dataTypes._float, port.portTypes.thermocoupleIn));
                button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                button.alPorts.Add(new port(5, 4, dataTypes._i16, port.portTypes.analogIn));
                button.alPorts.Add(new port(5, 2, dataTypes._ui16, port.portTypes.analogOut, 4));

                button.mod_type = 0x1086; // 709X
                button.IsCPU = true;
            }
            else if (board_type == 0x1030) //// 4144 //// 0x1030
            {
                button.sTitle = "Ace 3090";

                button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalOut));
                button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                button.alPorts.Add(new port(5, 4, dataTypes._float, port.portTypes.thermocoupleIn));

                button.mod_type = 0x1030; //// 4144
                button.IsCPU = true;
            }
            else if (board_type == 0x1085) //// 4229 //// 0x1085
            {
                // Only Detail1 and Detail3 are compared; Detail2 and Detail4 are not consulted
                // here. IsCPU and mod_type are set even when the pair does not match.
                if (Detail1 == 126 && Detail3 == 64)
                {
                    button.sTitle = "8590";

                    button.numPorts = 7;
                    button.alPorts.Add(new port(0, 3, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS485, 1));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(5, 6, dataTypes._bit, port.portTypes.digitalIn));
                }
                button.mod_type = 0x1085; // ACE_8590
                button.IsCPU = true;
            }
            else if (board_type == 0x1040 || board_type == 0x1041) //// 4176 or 4177 //// 0x1040 or 0x1041
            {
                if (Detail1 == 6540 && Detail2 == 288 && Detail3 == 0x0010)
                {

                    button.sTitle = "Ace 5190";

                    button.numPorts = 7;
                    button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 3, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(5, 2, dataTypes._ui16, port.portTypes.analogOut, 3));

                    button.mod_type = 0x1041;  // COO_ACE_5190
                }
            }
            else if (board_type == 0x1100 || board_type == 0x1110) //// 4352 or 4368 //// 0x1100 or 0x1110
            {
                if (Detail1 == 198)
                {
                    button.sTitle = "Branch 11";

                    button.numPorts = 2;
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                else if (Detail1 == 396)
                {
                    button.sTitle = "Branch 22";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                else if (Detail1 == 6540)
                {
                    button.sTitle = "Branch 221";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                button.mod_type = 0x1110;
            }
            else if (board_type == 0x1220 || board_type == 0x4130) //// 4640 or 16688 //// 0x1220 or 0x4130
            {
                if (Detail1 == 198)
                {
                    button.sTitle = "Exp 11";
                    button.numPorts = 2;
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                else if (Detail1 == 396)
                {
                    button.sTitle = "Exp 22";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                else if (Detail1 == 6540)
                {
                    button.sTitle = "Exp 221";
                    button.numPorts = 4;
                    button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                    button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                    button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                    button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                    button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                }
                button.mod_type = 0x1220;
            }
            return button;
        }
        /// <summary>
        /// Builds a button from a port layout the caller already has instead of a hard-coded one.
        /// The identity codes are split the same way as in ReadModuleDefinitionFromDetails, and
        /// mod_type is taken as given. alPorts becomes the caller's own ArrayList object, so a
        /// later Add or Remove on either side is seen by both. portDefsIn must not be null, because
        /// its Count is read below.
        /// </summary>
        public static setupHardwareIOButton ReadModuleDefinition(UInt16 mod_typeIn, UInt16 SWverIn, UInt16 org_codeIn, UInt16 prod_codeIn, string modNameIn, byte numPortsIn, ArrayList portDefsIn, bool bIsCPUIn, setupHardwareIOButton inputSetupHardwareButton,UInt16 detail)
        {
            setupHardwareIOButton button = new setupHardwareIOButton();

            // As in the detail-based factory, only sESub is taken from the input button, and a
            // null input is allowed.
            if (inputSetupHardwareButton != null)
            {
                button.sESub = inputSetupHardwareButton.sESub.ToString();
            }

            button.bIsCPU = bIsCPUIn;
            button.mod_type = mod_typeIn;
            button.SWver = SWverIn;
            button.org_Code = org_codeIn * 16 + (prod_codeIn / 4096);
            button.prod_code = (UInt16)(prod_codeIn & 0x0FFF);

            // detail is unsigned, so this is true only for 0. Any non-zero detail leaves the title
            // null, which makes drawButton skip the title row.
            if ( detail <= 0 )
                button.sTitle = modNameIn;

            button.numPorts = numPortsIn;
            button.alPorts = portDefsIn;


            for (int i = 0; i < portDefsIn.Count; i++)
            {
                port curPort = (port)portDefsIn[i];
            }
            return button;
        }


        /// <summary>
        /// Maps a name to a hard-coded layout. Most layouts accept both a display name and an
        /// alternative name. Title is set to the input first, so an alternative name stays as Title
        /// and TitleForDisplay turns it back into the display name when drawing. Matching is exact
        /// and case sensitive. An unknown name returns a button carrying that title, with no ports
        /// and mod_type 65535.
        /// </summary>
        public static setupHardwareIOButton getIOFromName(string sName)
        {
            setupHardwareIOButton button = new setupHardwareIOButton();
            button.Title = sName;

            switch (sName)
            {
                case "Ace 11":
                case "A100-110":
                    {
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.IsCPU = true;
                        button.mod_type = 0x1000;   // COO_ACE_11_MOD_TYPE
                        break;
                    }
                case "Ace 22":
                case "A100-220":
                    {
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.IsCPU = true;
                        button.mod_type = 0x1000;   // COO_ACE_22_MOD_TYPE
                        break;
                    }
                // This name has no display-name twin, and TitleForDisplay has no mapping for it,
                // so it is shown as written. The other two names ending in 111 behave the same
                // way.
                case "A100-111":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.IsCPU = true;
                        button.mod_type = 0x1000;   // COO_ACE_11I_MOD_TYPE
                        break;
                    }
                case "Ace 222":
                case "A100-222":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.IsCPU = true;
                        button.mod_type = 0x1000; // COO_ACE_222_MOD_TYPE
                        break;
                    }
                case "Branch 11":
                case "B100-110":
                    {
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.IsCPU = true;
                        button.mod_type = 0x1110;        //COO_BRANCH_11_MOD_TYPE
                        break;
                    }
                case "B100-111":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.IsCPU = true;
                        button.mod_type = 0x1110; // COO_BRANCH_11I_MOD_TYPE
                        break;
                    }
                case "Branch 22":
                case "B100-220":
                    {
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.IsCPU = true;
                        button.mod_type = 0x1110; // COO_BRANCH_22_MOD_TYPE
                        break;
                    }
                // Holds the same ports as the board-type 0x1480 layout in the detail-based
                // factory, added in a different order. The counters and drawButton do not depend
                // on that order.
                case "Branch 148X":
                    {
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(0, 4, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(0, 2, dataTypes._ui16, port.portTypes.analogOut, 4));
                        button.alPorts.Add(new port(1, 1, dataTypes._none, port.portTypes.RS232));
                        button.alPorts.Add(new port(1, 2, dataTypes._float, port.portTypes.thermocoupleIn));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.IsCPU = true;
                        button.mod_type = 0x1480;
                        break;
                    }
                case "Branch 221":
                case "B100-221":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.IsCPU = true;
                        button.mod_type = 0x1110; // COO_BRANCH_221_MOD_TYPE
                        break;
                    }
                // The cases for this group leave IsCPU false. When such a button is selected,
                // drawButton therefore uses the grey selected fill and still draws the gloss.
                case "Exp 11":
                case "X100-110":
                    {
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.mod_type = 0x1220; // COO_EXP_11_MOD_TYPE
                        break;
                    }
                case "X100-111":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.mod_type = 0x1220; // COO_EXP_11I_MOD_TYPE
                        break;
                    }
                case "Exp 22":
                case "X100-220":
                    {
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.mod_type = 0x1220; // COO_EXP_22_MOD_TYPE
                        break;
                    }
                case "Exp 221":
                case "X100-221":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.mod_type = 0x1220; // COO_EXP_221_MOD_TYPE
                        break;
                    }
                // The three analog-input cases and the three thermocouple cases differ only in the
                // second port constructor argument and the icon. All six are recorded as mod_type
                // 0x2234.
                case "EAi1203":
                    {
                        button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                        button.Image = images.sin;
                        button.mod_type = 0x2234; // COO_EM_ANALOG_IN_MOD_TYPE
                        break;
                    }
                case "EAi1206":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.analogIn));
                        button.Image = images.sin;
                        button.mod_type = 0x2234; // COO_EM_ANALOG_IN_MOD_TYPE
                        break;
                    }
                case "EAi1209":
                    {
                        button.alPorts.Add(new port(0, 9, dataTypes._i16, port.portTypes.analogIn));
                        button.Image = images.sin;
                        button.mod_type = 0x2234; // COO_EM_ANALOG_IN_MOD_TYPE
                        break;
                    }
                case "ETh1602":
                    {
                        button.Image = images.thermometer;
                        button.alPorts.Add(new port(0, 2, dataTypes._i16, port.portTypes.thermocoupleIn));
                        button.mod_type = 0x2234; // COO_EM_THERMOCOUPLE_MOD_TYPE
                        break;
                    }
                case "ETh1604":
                    {
                        button.alPorts.Add(new port(0, 4, dataTypes._i16, port.portTypes.thermocoupleIn));
                        button.Image = images.thermometer;
                        button.mod_type = 0x2234; // COO_EM_THERMOCOUPLE_MOD_TYPE
                        break;
                    }
                case "ETh1606":
                    {
                        button.alPorts.Add(new port(0, 6, dataTypes._i16, port.portTypes.thermocoupleIn));
                        button.Image = images.thermometer;
                        button.mod_type = 0x2234; // COO_EM_THERMOCOUPLE_MOD_TYPE
                        break;
                    }
                case "Ace 3090":
                    {
                        button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 4, dataTypes._float, port.portTypes.thermocoupleIn));
                        button.mod_type = 0x1030;
                        button.IsCPU = true;
                        break;
                    }
                // Three names share one layout, and each ends with Title overwritten by a single
                // name, so the name passed in is not kept.
                case "Ace 8690":
                case "Ace 7090":
                case "Ace 709X":
                    {
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 0));
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                        button.alPorts.Add(new port(1, 4, dataTypes._float, port.portTypes.thermocoupleIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 4, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(5, 2, dataTypes._ui16, port.portTypes.analogOut, 4));
                        button.mod_type = 0x1086; // 709X
                        button.Title = "Ace 709X";
                        button.IsCPU = true;
                        break;
                    }
                // This case leaves IsCPU false, whereas the detail-based factory marks the same
                // layout as a CPU.
                case "Ace 5150":
                    {
                        button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.mod_type = 0x1041; // COO_ACE_5150
                        break;
                    }
                    // mod_type is 0x1040 here, while the detail-based factory records this layout
                    // as 0x1041.
                    case "Ace 5190":
                    {
                        button.alPorts.Add(new port(0, 3, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS232, 1));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(5, 3, dataTypes._i16, port.portTypes.analogIn));
                        button.alPorts.Add(new port(5, 2, dataTypes._ui16, port.portTypes.analogOut, 3));
                        button.mod_type = 0x1040; // COO_ACE_5190
                        button.IsCPU = true;
                        break;
                    }
                case "8590":
                case "Ace 8590":
                    {
                        button.alPorts.Add(new port(0, 3, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(0, 1, dataTypes._none, port.portTypes.RS485, 1));
                        button.alPorts.Add(new port(1, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(4, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(5, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.mod_type = 0x1085; // ACE_8590
                        button.IsCPU = true;
                        break;
                    }
                // The three thermocouple entries have the same first two arguments and differ only
                // in the last constructor argument.
                case "X11":
                    {
                        button.alPorts.Add(new port(2, 6, dataTypes._bit, port.portTypes.digitalIn));
                        button.alPorts.Add(new port(3, 6, dataTypes._bit, port.portTypes.digitalOut));
                        button.alPorts.Add(new port(4, 1, dataTypes._float, port.portTypes.thermocoupleIn,0));
                        button.alPorts.Add(new port(4, 1, dataTypes._float, port.portTypes.thermocoupleIn,2));
                        button.alPorts.Add(new port(4, 1, dataTypes._float, port.portTypes.thermocoupleIn,4));
                        button.alPorts.Add(new port(5, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.alPorts.Add(new port(6, 1, dataTypes._none, port.portTypes.expansionPort));
                        button.mod_type = 0x1220;
                        break;
                    }
            }
            return button;
        }
        /// <summary>
        /// Besides the flag itself, this selects the blue selected fill in drawButton and
        /// suppresses the gloss while the button is selected.
        /// </summary>
        public bool IsCPU
        {
            get { return bIsCPU; }
            set { bIsCPU = value; }
        }

        /// <summary>
        /// The field is static, so every button is drawn at the same size. Setting Length on any
        /// one instance resizes all buttons on their next drawButton call. The default is 80.
        /// </summary>
        public static int iLength = 80;

        public int Length
        {
            get { return iLength; }
            set { iLength = value; }
        }

        public Point Location
        {
            get { return ptLocation; }
            set { ptLocation = value; }
        }

        /// <summary>
        /// Drawing state only; none of the factories or transferDataOnly sets it.
        /// </summary>
        public bool Selected
        {
            get { return bSelected; }
            set
            {
                if (bSelected != value)
                {
                    bSelected = value;
                }
            }
        }

        /// <summary>
        /// Translates the alternative names that have a display twin into the display name and
        /// passes every other title through unchanged. A null title reaches the default branch,
        /// because no case matches null, so it comes back null.
        /// </summary>
        public string TitleForDisplay
        {
            get
            {
                switch (sTitle)
                {
                    case "A100-110":
                        {
                            return "Ace 11";
                        }
                    case "A100-220":
                        {
                            return "Ace 22";
                        }
                    case "A100-222":
                        {
                            return "Ace 222";
                        }
                    case "X100-110":
                        {
                            return "Exp 11";
                        }
                    case "X100-220":
                        {
                            return "Exp 22";
                        }
                    case "X100-221":
                        {
                            return "Exp 221";
                        }
                    case "B100-110":
                        {
                            return "Branch 11";
                        }
                    case "B100-220":
                        {
                            return "Branch 22";
                        }
                    case "B100-221":
                        {
                            return "Branch 221";
                        }
                    default:
                        {
                            return sTitle;
                        }
                }
            }
        }
        public string Title
        {
            get { return sTitle; }
            set { sTitle = value; }
        }


        /// <summary>
        /// Each counter sums NumItems over the ports of one type and walks the whole list on every
        /// read; drawButton reads each counter twice per frame. An empty list, or a list with no
        /// port of that type, gives 0, which hides that row in drawButton.
        /// </summary>
        public int DigitalIn
        {
            get
            {
                int digitalInCount = 0;
                for (int i = 0; i < alPorts.Count; i++ )
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.digitalIn)
                    {
                        digitalInCount += curPort.NumItems;
                    }
                }
                return digitalInCount;
            }
        }

        /// <summary>
        /// Same summing pattern as DigitalIn, restricted to digitalOut ports.
        /// </summary>
        public int DigitalOut
        {
            get
            {
                int digitalOutCount = 0;
                for (int i = 0; i < alPorts.Count; i++)
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.digitalOut)
                    {
                        digitalOutCount += curPort.NumItems;
                    }
                }
                return digitalOutCount;
            }
        }

        /// <summary>
        /// Same summing pattern, restricted to analogIn ports.
        /// </summary>
        public int AnalogIn
        {
            get
            {
                int AnalogInCount = 0;
                for (int i = 0; i < alPorts.Count; i++)
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.analogIn)
                    {
                        AnalogInCount += curPort.NumItems;
                    }
                }
                return AnalogInCount;
            }
        }

        /// <summary>
        /// Same summing pattern, restricted to analogOut ports.
        /// </summary>
        public int AnalogOut
        {
            get
            {
                int AnalogOutCount = 0;
                for (int i = 0; i < alPorts.Count; i++)
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.analogOut)
                    {
                        AnalogOutCount += curPort.NumItems;
                    }
                }
                return AnalogOutCount;
            }
        }
        /// <summary>
        /// Same summing pattern, restricted to thermocoupleIn ports; drawButton labels this row
        /// therm/diff.
        /// </summary>
        public int Thermocouples
        {
            get
            {
                int ThermocouplesCount = 0;
                for (int i = 0; i < alPorts.Count; i++)
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.thermocoupleIn)
                    {
                        ThermocouplesCount += curPort.NumItems;
                    }
                }
                return ThermocouplesCount;
            }
        }
        /// <summary>
        /// Counted like the others, but drawButton does not print this count.
        /// </summary>
        public int Expansions
        {
            get
            {
                int ExpansionsCount = 0;
                for (int i = 0; i < alPorts.Count; i++)
                {
                    port curPort = (port)alPorts[i];
                    if (curPort.PortType == port.portTypes.expansionPort)
                    {
                        ExpansionsCount += curPort.NumItems;
                    }
                }
                return ExpansionsCount;
            }
        }
        /// <summary>
        /// none is the field default and draws no icon. drawButton has icon branches for sin and
        /// thermometer only.
        /// </summary>
        public enum images
        {
            sin,
            thermometer,
            gear,
            none
        }

        /// <summary>
        /// Builds the highlight shape: rounded top corners, a right edge that stops a third of the
        /// way down, and a diagonal back to the left side. For x 0, y 0, radius 10, width 60 and
        /// height 40: the first arc sits in box (0,0,20,20), and the top line runs (10,0) to
        /// (50,0). The second arc sits in box (40,0,20,20) and ends at (60,10). The right line runs
        /// (60,10) to (60,13), the left line from (0,30) up to (0,10), and the figure is closed.
        /// </summary>
        public static System.Drawing.Drawing2D.GraphicsPath getRoundedGloss(int iX, int iY, int iRadius, int iWidth, int iHeight)
        {
            int x = iX;
            int y = iY;
            int width = iWidth;
            int height = iHeight;
            int radius = iRadius;

            int rightEdge = x + width;
            int bottomEdge = y + height;

            // The straight edges start and stop one radius in from each corner so that they meet
            // the arc ends. The second arc's box begins one diameter left of the right edge.
            int rightSideTranslatedForArcs = rightEdge - radius;
            int bottomTranslatedForArcs = bottomEdge - radius;

            int leftSideTranslatedForArcs = x + radius;
            int topTranslatedForArcs = y + radius;

            int diameter = radius * 2;
            int widthTranslatedForArc = rightEdge - diameter;

            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            // first arc and line
            path.AddArc(x, y, diameter, diameter, 180, 90);
            path.AddLine(leftSideTranslatedForArcs, y, rightSideTranslatedForArcs, y);
            // Second arc and line
            path.AddArc(widthTranslatedForArc, y, diameter, diameter, 270, 90);
            // Ends the right side at height / 3, integer division, so the shape covers only the
            // upper part of the area; 40 gives 13.
            path.AddLine(rightEdge, topTranslatedForArcs, rightEdge, y + height / 3);
            // left side line
            path.AddLine(x, bottomTranslatedForArcs, x, topTranslatedForArcs);
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Creates a temporary regular Tahoma font at the given point size only to read its line
        /// height. The using block disposes the font before the value is returned.
        /// </summary>
        private static float getTahomaHeight(float fSize)
        {
            using (Font font = new Font("Tahoma", fSize, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, (byte)0))
            {
                return font.GetHeight();
            }
        }

        /// <summary>
        /// Paints the button at ptLocation with side iLength: a filled, outlined rounded square, an
        /// optional gloss, an inset outline when selected, a centred title and one centred row per
        /// non-zero port count, then an optional icon. With the default length of 80, the border is
        /// 2 pixels, the half border is 1 and the corner argument is 10.
        /// </summary>
        public void drawButton(Graphics gfx)
        {
            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // iLength / 35 is integer division performed before the conversion to float, so 80
            // gives 2 and any length below 35 gives 0.
            float fBorderWidth = iLength / 35;
            int iHalfBorderWidth = (int)(fBorderWidth / 2);
            // The outline is inset by half the border on each side so the pen stroke stays inside
            // the button. For 80 that means an offset of 1, a side of 78 and 10 as the corner
            // argument.
            GraphicsPath buttonPath = drawingMain.getRoundedRectangle(iHalfBorderWidth + ptLocation.X, iHalfBorderWidth + ptLocation.Y, iLength / 8, iLength - (int)(fBorderWidth), iLength - (int)(fBorderWidth));
            int iHeightFontSize = 1;
            // Raises iHeightFontSize while the next size's Tahoma line height stays below one
            // fifth of the inner side. For 80 with a border of 2, the bound is (80 - 6) / 5 = 14
            // after int truncation. Each step creates and disposes one font.
            while (getTahomaHeight((float)iHeightFontSize + 1) < ((int)(iLength - 3 * fBorderWidth) / 5))
            {
                iHeightFontSize++;
            }
            // The text uses a fixed 11-pixel font whatever iLength is.
            Font fontMain = new Font("Tahoma", 11, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            // Centres a block of five text lines vertically: with line height h, the first row
            // starts (iLength - 5h) / 2 below the top. For example, a line height of 13 with
            // length 80 would give 7.
            int firstRowTopOffset = (int)((iLength - fontMain.GetHeight() * 5) / 2);
            SolidBrush buttonBrush = new SolidBrush(Color.FromArgb(240, 240, 240));
            SolidBrush textBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
            // Selected takes precedence over hover. Selected buttons get white text and either a
            // blue fill for a CPU or a grey fill otherwise. The old brush is disposed before each
            // replacement, so no brush is left undisposed.
            if (bSelected)
            {
                textBrush.Dispose();
                textBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
                buttonBrush.Dispose();
                if (IsCPU)
                {
                    buttonBrush = new SolidBrush(Color.FromArgb(0, 160, 198));
                }
                else
                {
                    buttonBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
                }
            }
            else if (HoveringOver)
            {
                buttonBrush.Dispose();
                buttonBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
            }
            // The outline pen width equals the border width; this is the stroke that the earlier
            // half-border inset accounts for.
            Pen buttonPen = new Pen(Brushes.Black, fBorderWidth);

            // The fill comes first so that the outline is drawn on top of it.
            gfx.FillPath(buttonBrush, buttonPath);
            gfx.DrawPath(buttonPen, buttonPath);
            /////////////////// gloss

            if (!(IsCPU && Selected))
            {
                // Skipped for a selected CPU button, whose solid blue fill stays bare. The gloss
                // starts three half borders in from the corner; for 80 that gives an offset of 3,
                // a width of 80 - 6 = 74 and a height of 53, which is 160 / 3 truncated.
                GraphicsPath gloss = getRoundedGloss(iHalfBorderWidth * 3 + ptLocation.X, iHalfBorderWidth * 3 + ptLocation.Y, iLength / 8, iLength - ((int)fBorderWidth * 3), iLength * 2 / 3);
                // Extent of the gradient: for 80 this rectangle is 80 - 20 = 60 wide and 26 tall
                // (80 / 3 truncated), and the brush repeats the gradient beyond it across the
                // gloss.
                Rectangle rect = new Rectangle(iHalfBorderWidth * 3 + ptLocation.X, iHalfBorderWidth * 3 + ptLocation.Y, iLength - ((int)fBorderWidth * 10), (int)((double)iLength / (double)3));
                Color color1 = Color.FromArgb(180, 180, 180);
                Color color2 = Color.FromArgb(250, 250, 250);

                LinearGradientBrush lgBrush = new LinearGradientBrush(rect, color2, color1, 250);
                // The normal-colour brush is disposed and replaced with a darker pair when the
                // button is hovered or selected.
                if (HoveringOver || bSelected)
                {
                    color1 = Color.FromArgb(150, 150, 150);
                    color2 = Color.FromArgb(220, 220, 220);

                    lgBrush.Dispose();
                    lgBrush = new LinearGradientBrush(rect, color2, color1, 250);
                }

                gfx.FillPath(lgBrush, gloss);
                lgBrush.Dispose();
                gloss.Dispose();
            }
            if (Selected)
            {
                // Selected buttons get a second outline 3 pixels inside the corner, drawn over the
                // gloss. Its pen width is twice the half border, which is 2 for length 80.
                GraphicsPath pathInset = drawingMain.getRoundedRectangle(ptLocation.X + 3, ptLocation.Y + 3, iLength / 8, iLength - 3 * 2, iLength - 3 * 2);
                // draw inset
                Pen penInset = new Pen(Brushes.WhiteSmoke, (float)(iHalfBorderWidth * 2));
                gfx.DrawPath(penInset, pathInset);
                penInset.Dispose();
                pathInset.Dispose();
            }
            /////////////////// end gloss
            if (TitleForDisplay != null)
            {
                // The title is centred on iLength / 2 and is always drawn in black, whatever
                // textBrush holds.
                int iStringWidth = drawingMain.getStringWidth(TitleForDisplay, fontMain, gfx);
                gfx.DrawString(TitleForDisplay, fontMain, Brushes.Black, iLength / 2 - iStringWidth / 2 + ptLocation.X, firstRowTopOffset + ptLocation.Y);
            }

            // Row 0 belongs to the title, so the count rows start at 1. Only non-zero counts take
            // a row, so the rows close up when a port type is absent.
            int currentRow = 1;
            // Rows are spaced 2 pixels tighter than the font's line height.
            float fFontHeight = fontMain.GetHeight() - 2;
            if (DigitalIn > 0)
            {
                string sIO = (DigitalIn).ToString() + " digital in";
                int iStringWidth = drawingMain.getStringWidth(sIO, fontMain, gfx);

                // The y position is currentRow times the tightened height plus the top offset. For
                // example, row 2 with a spacing of 11 sits 22 pixels below the first row's top.
                gfx.DrawString(sIO, fontMain, textBrush, iLength / 2 - iStringWidth / 2 + ptLocation.X, currentRow * fFontHeight + firstRowTopOffset + ptLocation.Y);
                currentRow++;
            }
            if (DigitalOut > 0)
            {
                string sIO = (DigitalOut).ToString() + " digital Out";
                int iStringWidth = drawingMain.getStringWidth(sIO, fontMain, gfx);
                gfx.DrawString(sIO, fontMain, textBrush, iLength / 2 - iStringWidth / 2 + ptLocation.X, currentRow * fFontHeight + firstRowTopOffset + ptLocation.Y);
                currentRow++;
            }
            if (AnalogIn > 0)
            {
                string sIO = (AnalogIn).ToString() + " analog in";
                int iStringWidth = drawingMain.getStringWidth(sIO, fontMain, gfx);
                gfx.DrawString(sIO, fontMain, textBrush, iLength / 2 - iStringWidth / 2 + ptLocation.X, currentRow * fFontHeight + firstRowTopOffset + ptLocation.Y);
                currentRow++;
            }
            if (AnalogOut > 0)
            {
                string sIO = (AnalogOut).ToString() + " analog out";
                int iStringWidth = drawingMain.getStringWidth(sIO, fontMain, gfx);
                gfx.DrawString(sIO, fontMain, textBrush, iLength / 2 - iStringWidth / 2 + ptLocation.X, currentRow * fFontHeight + firstRowTopOffset + ptLocation.Y);
                currentRow++;
            }
            if (Thermocouples > 0)
            {
                string sIO = (Thermocouples).ToString() + " therm/diff";
                int iStringWidth = drawingMain.getStringWidth(sIO, fontMain, gfx);
                gfx.DrawString(sIO, fontMain, textBrush, iLength / 2 - iStringWidth / 2 + ptLocation.X, currentRow * fFontHeight + firstRowTopOffset + ptLocation.Y);
                currentRow++;
            }

            // Icons are placed 35 pixels below the top, measured from the horizontal centre. In
            // the thermometer case the sine wave moves 12 pixels right and the thermometer sits 22
            // pixels left of where the plain sine wave would be drawn.
            if (Image == images.thermometer)
            {
                // draw a little sinwave and a thermometer
                setupHardwareIO.drawSinWave(gfx, ptLocation.X + iLength / 2 - 17 + 12, ptLocation.Y + 35, 35, 1, false);
                setupHardwareIO.drawThermometer(gfx, ptLocation.X + iLength / 2 - 17 - 22, ptLocation.Y + 35, 35);
            }
            else if (Image == images.sin)
            {
                // draw a little sinwave
                setupHardwareIO.drawSinWave(gfx, ptLocation.X + iLength / 2 - 17, ptLocation.Y + 35, 35, 1, false);
            }
            // Releases the font, brushes, pen and outline path created at the top of the method;
            // the gloss and inset objects were already disposed in their own blocks.
            fontMain.Dispose();
            buttonBrush.Dispose();
            textBrush.Dispose();
            buttonPen.Dispose();
            buttonPath.Dispose();
        }
    }
}

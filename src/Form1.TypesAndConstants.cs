/*
 * Part of Form1 that holds shared constants and types: the prefixes used for VE_ tag names, a
 * small port-info class, enums for breakpoint actions, runtime modes and UDP commands, and
 * delegate signatures. It also fixes the layout of a communication frame: a start byte, routing,
 * frame index, length and a one-byte MessageType at a fixed offset. UDPMessageTypes and
 * MessageType are separate numberings, so a UDP command value is not a frame type code.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Design;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using Renrorio;


namespace Renrorio
{
    public partial class Form1 : Form
    {
        private static int syncPoint = 0;
        /// <summary>
        /// Every prefix below begins with VE_; sDrumLoopCountBlank is the only one with no trailing
        /// underscore.
        /// </summary>
        private static string sMathTempI32Prefix = "VE_TempI32_";
        private static string sMathTempFloatPrefix = "VE_TempFloat_";
        private static string sMathTempUI16Prefix = "VE_TempUI16_";
        private static int iMinWidth = 10;
        private static string sTimerQueueBitPrefix = "VE_TQB_";
        private static string sTimerRollPointPrefix = "VE_TRP_";
        private static string sCounterLastStateBitPrefix = "VE_CLSB_";
        private static string sDrumLastStepPrefix = "VE_DLS_";
        private static string sDrumCurrentOutputPrefix = "VE_DCOP_";
        private static string sDrumQueueBitPrefix = "VE_DQB_";
        private static string sDrumLoopCountBlank = "VE_DLCB";
        private static string sDrumRollPointPrefix = "VE_DRP_";
        private static string sContactPerviousValuePrefix = "VE_CPV_";
        private static string sStatLastStateBitPrefix = "VE_SLSB_";
        private static string sPIDTimerPrefix = "VE_PID_";
        private static string sRampSoftStartRegisterPrefix = "VE_RSSR_";
        private static string sRampScratchRegisterPrefix = "VE_RSR_";
        private static string sLoopActiveFlagPrefix = "VE_LAF_";
        private static string sLoopNumberPrefix = "VE_LN_";

        /// <summary>
        /// Pairs a port's system name with a readable name; the empty constructor leaves both
        /// fields null until they are assigned.
        /// </summary>
        public class COMPortInfo
        {
            public string portName;
            public string friendlyName;

            public COMPortInfo()
            { }
        }

        #region drawing functions
        /// <summary>
        /// Numbering starts at 1, so set = 1, clear = 2, read = 3, and 0 is not a named member.
        /// </summary>
        public enum BreakpointMessageType
        {
            set = 1, clear, read
        }


        /// <summary>
        /// stopped = 1 and running = 2, so a default-initialised field (0) matches neither mode.
        /// </summary>
        public enum runtimeModes
        {
            stopped = 1, running
        }


        public delegate void DelegateProjectDoubleClick(Object sender);

        private delegate void SetTextDeleg(byte[] readVal);

        public delegate void delegateAddSubEntry(string sFullPath);

        public delegate void delegateDeleteSubEntry(string sToDelete, FileSystemEventArgs e);

        public delegate void delegateErrorWarningsDoubleClick();

        public delegate void delegateRenameFile(RenamedEventArgs e);

        public delegate void delegateUpdateUSBEnabled(bool bEnabled);

        public delegate void deleteCPM(string sInput);

        public delegate void deleteClearWatchData(int iRow, bool bExists);

        /// <summary>
        /// Values count up from none = 1, so readStatus is 8 and setRTC is 23; these differ from
        /// the MessageType byte codes, where readStatus is 0xF3.
        /// </summary>
        public enum UDPMessageTypes
        {
            none = 1, erase, start, stop, program, runMode, debugMode,
            readStatus, stepIn, stepOver, stepOut, readCallStack, restart, activateBootLoader, eraseMasterCodeMemory,
            writeMasterProgramData, startApplicationProgram, ReadIPAddress, readModuleGeneralDef, readPortDef, readModuleDefinition, getRTC, setRTC
        }

        //frame: [0] byFrameStart, [1..2] routing (getRoutingUInt16), [3] frame index to respond to, [4] frame length,
        //[iFrameTypeIndex] MessageType, then the message; a reply echoes the type and has its status (6 = ok) at [6]
        public const byte byFrameStart = 0x56;
        /// <summary>
        /// The type byte sits after the start byte, the two routing bytes, the frame index and the
        /// length, which is why it is at offset 5.
        /// </summary>
        public const int iFrameTypeIndex = 5;

        /// <summary>
        /// The byte base type lets each code fit the single type byte of a frame. The codes have
        /// gaps, and casting an unlisted byte yields an unnamed value rather than an error.
        /// </summary>
        public enum MessageType : byte
        {
            writeRung = 0x01, writeSubroutine = 0x02, readOneTag = 0x04, readGenerateCodeStatus = 0x05,
            readTagname = 0x0A, readSubDef = 0x0B, readData = 0x10, readModuleDefinition = 0x14, readErrorLog = 0x40,
            getRTC = 0x92, readLog = 0x95, readModuleGeneralDef = 0xE0, readPortDef = 0xE1,
            PACControl = 0xF1, readStatus = 0xF3, readCallStack = 0xF5, scanIODefInfoMessage = 0xF7
        }

        #endregion
    }
}

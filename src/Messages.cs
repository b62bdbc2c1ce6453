/*
 * Groups five pairs of ArrayLists, one plain list and one with a Rec suffix for each of program,
 * status, breakpoint, start/stop/reset and run/debug, along with a MessageCurrentType, a send
 * timestamp and a retry counter.
 */
using System;
using System.Collections;
using System.Management;

namespace Renrorio
{
    public class Messages
    {
        public ArrayList alProgram = new ArrayList();
        public ArrayList alStatus = new ArrayList();
        public ArrayList alBreakpont = new ArrayList();
        public ArrayList alStartStopReset = new ArrayList();
        public ArrayList alRunDebug = new ArrayList();

        public ArrayList alProgramRec = new ArrayList();
        public ArrayList alStatusRec = new ArrayList();
        public ArrayList alBreakpontRec = new ArrayList();
        public ArrayList alStartStopResetRec = new ArrayList();
        public ArrayList alRunDebugRec = new ArrayList();        

        public MessageCurrentType myCurrentType = new MessageCurrentType();

        /// <summary>
        /// new DateTime() is DateTime.MinValue, and new Int32() is zero, until they are assigned.
        /// </summary>
        public DateTime TimeSinceFrameSent = new DateTime();
        public Int32 iRetryAttempt = new Int32();
    }
}   

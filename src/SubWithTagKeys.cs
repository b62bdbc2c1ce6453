/*
 * Plain mutable record of per-sub state: a string-keyed dictionary of connectionProgramDetails,
 * linked subs, per-type usage counts and first indices, debug display positions and mouse flags;
 * it computes nothing itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Renrorio
{
    public class SubWithTagKeys
    {
        public UInt16 iSubDataBase;
        public bool bIsProjectFile, bUpHover, bDownHover, bMouseDown;
        public Dictionary<string, connectionProgramDetails> dict = new Dictionary<string, connectionProgramDetails>();
        public ArrayList alLinkedSubs = new ArrayList();
        public int iNumOf16BitWordsOfStackSpaceUsed = 0;
        public int iIndexOfFirstChar, iIndexOfFirstU16, iIndexOfFirstS16, iIndexOfFirstS32, iIndexOfFirstFloat, iIndexOfFirstPassByRef;
        public int iUsedBits = 0;
        public int iUsedChars = 0;
        public int iUsedU16 = 0, iUsedS16 = 0, iUsedS32 = 0, iUsedFloat = 0, iUsedPassByRef = 0;
        /// <summary>
        /// The debug fields and iY start at -1 rather than 0, so an unset value differs from
        /// position zero.
        /// </summary>
        public int iDebugRunningObject = -1;
        public float fDebugRunningXShift = -1;
        public float fDebugRunningXShiftNumberStart = -1;
        public ArrayList alDebugRunningObjectNumberXOffsets = new ArrayList();
        public int iY = -1;
        public int iObjectInstances = 1;
        public string sESub = "";
        public ArrayList alPointerData = new ArrayList();
        /// <summary>
        /// Only stores the given string; every other field keeps its initializer.
        /// </summary>
        public SubWithTagKeys(string sESubAttachedTo)
        {
            sESub = sESubAttachedTo;
        }
    }
}

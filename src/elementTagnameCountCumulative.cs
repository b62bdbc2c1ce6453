/*
 * Holds counters and base indexes as public fields with no logic of its own. Every field starts at
 * zero or false, and updating them is left to the code that uses an instance.
 */
using System;

namespace Renrorio
{
    // running totals over the linked subs of one SubWithTagKeys while tag numbers and I/O indexes are assigned
    public class elementTagnameCountCumulative
    {
        /// <summary>
        /// UInt16 fields can hold 0 to 65535, so iTagCount and the base indexes cannot go past
        /// that.
        /// </summary>
        public UInt16 iTagCount = 0;
        public bool bFirstValueSeen = false;

        public int iUsedBits = 0;
        public int iUsedU8 = 0;
        public int iUsedU16 = 0;
        public int iUsedS16 = 0;
        public int iUsedS32 = 0;
        public int iUsedFloat = 0;
        public int iUsedPassByRef = 0;

        public UInt16 iDIBase = 0;
        public UInt16 iDOBase = 0;
        public UInt16 iU8InBase = 0;
        public UInt16 iU8OutBase = 0;
        public UInt16 iU16BaseIn = 0;
        public UInt16 iU16BaseOut = 0;
        public UInt16 iS16BaseIn = 0;
        public UInt16 iS16BaseOut = 0;
        public UInt16 iS32BaseIn = 0;
        public UInt16 iS32BaseOut = 0;
        public UInt16 iFloatBaseIn = 0;
        public UInt16 iFloatBaseOut = 0;
    }
}

/*
 * Records one pointer block: its cell type, its starting index and how many pointers it holds.
 * getPtrIndex maps a type and address back to that starting index.
 */
using System;

namespace Renrorio
{
    // one block of runtime object pointers (timers, PIDs, filters, ramps, counters) that memoryBounds gave a sub
    public class pointerData
    {
        public cell.types mytype = cell.types.none;
        public UInt16 iPtrIndex = 0;
        public UInt16 iPtrsAllocated = 0;
        public Element myElement = new Element();

        /// <summary>
        /// A linear scan of alPointerData that returns the iPtrIndex of the first block whose type,
        /// sAddress and sIndex all match. If nothing matches it returns 0.
        /// </summary>
        public static int getPtrIndex(SubWithTagKeys inputSWTK, cell.types inputType, Element inputElement)
        {
            for (int i = 0; i < inputSWTK.alPointerData.Count; i++)
            {
                pointerData pd = (pointerData)inputSWTK.alPointerData[i];
                if (pd.mytype == inputType
                    && string.Compare(pd.myElement.sAddress, inputElement.sAddress) == 0
                    && string.Compare(pd.myElement.sIndex, inputElement.sIndex) == 0)
                {
                    return pd.iPtrIndex;
                }
            }
            return 0;
        }
    }
}

/*
 * Works out, for each leaf that has a non-empty sESub, how many PID, timer, filter, ramp and
 * counter slots its sub needs, and rebuilds the matching pointer records as it goes. checkBounds
 * walks the leaves and calls setSpecificNumbers once per coil type. Each of those calls finds the
 * sub's SubWithTagKeys entries in Form1.dictESubs and scans the cells of their linked subs. It
 * writes fresh pointerData into each entry's alPointerData and returns the slot count, which is
 * stored on the leaf.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    public class MemoryBounds
    {

        /// <summary>
        /// Each limit and count field starts at -1.
        /// </summary>
        public int iMaxTimers = -1;
        public int iMaxFilters = -1;
        public int iMaxRamps = -1;
        public int iMaxTags = -1;
        public int iMaxGlobalBits = -1;
        public int iMaxGlobalU8s = -1;
        public int iMaxGlobalU16s = -1;
        public int iMaxGlobalS16s = -1;
        public int iMaxGlobalS32s = -1;
        public int iMaxGlobalFloats = -1;

        public int iPIDs = -1;
        public int iTimers = -1;
        public int iFilters = -1;
        public int iRamps = -1;
        public int iTags = -1;
        public int iGlobalBits = -1;
        public int iGlobalU8s = -1;
        public int iGlobalU16s = -1;
        public int iGlobalS16s = -1;
        public int iGlobalS32s = -1;
        public int iGlobalFloats = -1;

        /// <summary>
        /// Leaves without an ioButton, or with an empty sESub, keep whatever counts they already
        /// hold. The five calls below each clear and rebuild only their own type's pointer records,
        /// so their order does not change the results.
        /// </summary>
        public void checkBounds(ArrayList alLeafs,Form1 inputForm1)
        {           
            for (int i1 = 0; i1 < alLeafs.Count; i1++)
            {
                Leaf oLeaf = (Leaf)alLeafs[i1];
                if (oLeaf.ioButton != null)
                {
                    if (String.Compare(oLeaf.ioButton.sESub, "") != 0)
                    {                       
                        oLeaf.iPIDs = setSpecificNumbers(oLeaf, cell.types.coilPID, inputForm1);
                        oLeaf.iTimers = setSpecificNumbers(oLeaf, cell.types.coilTimer, inputForm1);
                        oLeaf.iFilters = setSpecificNumbers(oLeaf, cell.types.coilFilter, inputForm1);
                        oLeaf.iRamps = setSpecificNumbers(oLeaf, cell.types.coilRamp, inputForm1);
                        oLeaf.iCounters = setSpecificNumbers(oLeaf, cell.types.coilCounter, inputForm1);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the software-local tag dictionary of the first linked sub flagged
        /// bNameFileAfterThisLinkedSub. If no linked sub carries the flag, it returns null.
        /// </summary>
        private dictionaryConnections getDictSWTK(SubWithTagKeys inputSWTK)
        {
            dictionaryConnections rdict = null;
            for (int i1 = 0; i1 < inputSWTK.alLinkedSubs.Count; i1++)
            {
                linkedSub oLinkedSub = (linkedSub)inputSWTK.alLinkedSubs[i1];
                if (oLinkedSub.bNameFileAfterThisLinkedSub)
                {
                    return oLinkedSub.myF2.dictTagsSoftwareLocal;
                }
            }
            return rdict;
        }

        /// <summary>
        /// Counts slots for one coil type across every SubWithTagKeys of the leaf's sub, and
        /// returns 0 if the sub is not in dictESubs. Each distinct output element adds
        /// iObjectInstances to the total. For example, two distinct timer elements in an entry with
        /// 3 instances return 6.
        /// </summary>
        private UInt16 setSpecificNumbers(Leaf inputLeaf, cell.types inputCellType, Form1 inputForm1)
        {
            UInt16 recurseNumber = 0;
            // Declared outside the entry loop, so the running total used for pointer indexes
            // carries on across every SubWithTagKeys of this sub. The duplicate list below is
            // reset for each entry.
            ArrayList alObjectCounts = new ArrayList();

            if (inputForm1.dictESubs.ContainsKey(inputLeaf.ioButton.sESub))
            {

                ArrayList alSWTKs = inputForm1.dictESubs[inputLeaf.ioButton.sESub].alSWTKs;
                for (int i1 = 0; i1 < alSWTKs.Count; i1++)
                {
                    ArrayList alThisElements = new ArrayList();

                    SubWithTagKeys oSWTK = (SubWithTagKeys)alSWTKs[i1];

                    dictionaryConnections dictswtk = getDictSWTK(oSWTK);
                    // Removes earlier records of this type so that a repeat run replaces them
                    // instead of adding copies. The loop walks backwards so that RemoveAt does not
                    // skip the item that shifts into the freed slot.
                    for (int i2 = oSWTK.alPointerData.Count - 1; i2 >= 0; i2--)
                    {
                        pointerData oPointerData = (pointerData)oSWTK.alPointerData[i2];
                        if (oPointerData.mytype == inputCellType)
                        {
                            oSWTK.alPointerData.RemoveAt(i2);
                        }
                    }

                    for (int i2 = 0; i2 < oSWTK.alLinkedSubs.Count; i2++)
                    {
                        linkedSub oLinkedSub = (linkedSub)oSWTK.alLinkedSubs[i2];
                        if (oLinkedSub.myF2 != null)
                        {
                            for (int i3 = 0; i3 < oLinkedSub.myF2.alCells.Count; i3++)
                            {
                                bool bAlreadyAdded = false;
                                cell oCell = (cell)oLinkedSub.myF2.alCells[i3];
                                // A timer count also takes in PID and drum cells, so those coils
                                // use timer slots as well as their own.
                                if (oCell.CellType == inputCellType
                                    || (inputCellType == cell.types.coilTimer && oCell.CellType == cell.types.coilPID)
                                    || (inputCellType == cell.types.coilTimer && oCell.CellType == cell.types.coilDrum))
                                {
                                    Element lookingForCell = null;
                                    // Picks the element that identifies the coil's storage: the
                                    // current step for a drum, the output for PID, filter and
                                    // ramp, the timer key for a timer, and the counter element for
                                    // a counter.
                                    switch (oCell.CellType)
                                    {
                                        case cell.types.coilDrum:
                                            DrumData oDrumData = (DrumData)oCell.specific;
                                            lookingForCell = oDrumData.eKeyCurrentStep;
                                            break;
                                        case cell.types.coilPID:
                                            // Both branches read eKeyOutput, so a PID takes its
                                            // timer slot under the same element as its PID slot.
                                            if (inputCellType == cell.types.coilPID)
                                            {
                                                PIDData oPIDdata = (PIDData)oCell.specific;
                                                lookingForCell = oPIDdata.eKeyOutput;
                                            }
                                            else if (inputCellType == cell.types.coilTimer)
                                            {
                                                PIDData oPIDdata = (PIDData)oCell.specific;
                                                lookingForCell = oPIDdata.eKeyOutput;
                                            }
                                            break;
                                        case cell.types.coilTimer:
                                            TimerData oTimerdata = (TimerData)oCell.specific;
                                            lookingForCell = oTimerdata.eKeyTimer;
                                            break;
                                        case cell.types.coilCounter:
                                            counterDataRemix oCounterdata = (counterDataRemix)oCell.specific;
                                            lookingForCell = oCounterdata.eCounter;
                                            break;
                                        case cell.types.coilFilter:
                                            FilterData oFilterdata = (FilterData)oCell.specific;
                                            lookingForCell = oFilterdata.eKeyOutput;
                                            break;
                                        case cell.types.coilRamp:
                                            rampData oRampData = (rampData)oCell.specific;
                                            lookingForCell = oRampData.eOutput;
                                            break;
                                        case cell.types.coilDataLog:
                                            break;
                                    }

                                    // Sums the instance counts of every element already added in
                                    // this call, which gives the first free slot before this
                                    // element.
                                    int iPreviousAmount = 0;
                                    for(int i4=0; i4 < alObjectCounts.Count;i4++)
                                    {
                                        UInt16 temp = (UInt16)alObjectCounts[i4];
                                        iPreviousAmount += temp;
                                    }
                                    for (int i4 = 0; i4 < alThisElements.Count; i4++)
                                    {
                                        Element anElement = (Element)alThisElements[i4];
                                        // Two cells count as the same element only when the
                                        // data-type address, sAddress and sIndex all match. The
                                        // data-type address is resolved through this entry's
                                        // dictionary.
                                        if (Element.getDataTypeAddress(lookingForCell, dictswtk) == Element.getDataTypeAddress(anElement, dictswtk)
                                            && lookingForCell.sAddress == anElement.sAddress
                                            && lookingForCell.sIndex == anElement.sIndex)
                                        {
                                            bAlreadyAdded = true;
                                            break;
                                        }
                                    }

                                    if (!bAlreadyAdded)
                                    {
                                        // The total grows even when the address is missing from
                                        // the dictionary, but no pointer record or running-total
                                        // entry is made in that case.
                                        recurseNumber += (UInt16)oSWTK.iObjectInstances;

                                        if (dictswtk.dict.ContainsKey(lookingForCell.sAddress))
                                        {
                                            connection td = dictswtk.dict[lookingForCell.sAddress];
                                            pointerData oPointerData = new pointerData();
                                            oPointerData.mytype = inputCellType;
                                            // Pointer indexes are 1-based. With 3 instances per
                                            // element, the first element gets index 1 and the
                                            // second gets index 4.
                                            oPointerData.iPtrIndex = (UInt16)(iPreviousAmount+1);
                                            oPointerData.iPtrsAllocated = (UInt16)(oSWTK.iObjectInstances);
                                            // Stores transferDataOnly's result for the element,
                                            // not the cell's Element itself.
                                            oPointerData.myElement = Element.transferDataOnly(lookingForCell);
                                            oSWTK.alPointerData.Add(oPointerData);
                                            // Only elements that got a pointer record go into the
                                            // duplicate list, so a later cell with an address
                                            // missing from the dictionary is counted again.
                                            alThisElements.Add(lookingForCell);
                                            alObjectCounts.Add((UInt16)(oSWTK.iObjectInstances));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Sums the instances of distinct elements across all entries, and the caller stores
            // this result on the leaf.
            return recurseNumber;
        }
    }
}

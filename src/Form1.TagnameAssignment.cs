/*
 * Assigns tag numbers and memory positions to the tags of each project file: first the I/O tags of
 * each hardware module, then the file's local tags, and it sizes the memory area that results.
 * getTagnameDetails drives the work for the root leaf and for each embedded leaf. It gathers the
 * module tree with getHardwareModulesAssignedToProjectFile, a recursive walk over alLeafs that
 * fills four parallel lists. It then calls assignIOTagnameDetail or assignEmbeddedIODetails for
 * each module and passes the counts to MessageDefineIOAssociation. One
 * elementTagnameCountCumulative per SubWithTagKeys carries the running per-type counts across all
 * of these calls, so the call order fixes every index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Timers;
using System.Collections;
using System.Windows.Interop;


namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Gives each I/O or serial tag of one module (those whose sModule equals sRouting) a tag
        /// number, a word index and, for bits, a bit mask. Positions come from the running counts
        /// in myTagCountCumulative, which later modules and the local tags keep using. iTagNumber
        /// is passed by ref, so numbering goes on from where the previous module stopped. The
        /// method always returns false.
        /// </summary>
        public static bool assignIOTagnameDetail(Leaf tempLeaf, ref UInt16 iTagNumber, ref SubWithTagKeys inputSWTK, ref Form2 tempForm2, ref elementTagnameCountCumulative myTagCountCumulative
            , ref elementTagnameCount myElementTagnameCount, linkedSub inputLinkedSub, string sRouting)
        {
            // Reset here and set below only when the shared cumulative counter sees its first tag,
            // so a later module call with no new first tag sets it back to 0.
            inputLinkedSub.iTagFirstIndex = 0;
            bool bHIOLead50 = false;
            // Sorts by pin name so the order within each group below, and so the bit and index
            // order, follows pin names.
            var myList = tempForm2.dictTagsSoftwareLocal.dict.ToList();
            myList.Sort((firstPair, nextPair) =>
            {
                return firstPair.Value.PinName.CompareTo(nextPair.Value.PinName);
            }
            );
            // Keeps only the first entry for each key, in sorted order.
            Dictionary<string, connection> myNonDupeDictionary = new Dictionary<string, connection>();
            foreach (KeyValuePair<string, connection> kv in myList)
            {
                if (!myNonDupeDictionary.Keys.Contains(kv.Key))
                {
                    myNonDupeDictionary.Add(kv.Key, kv.Value);
                }
            }
            myList = myNonDupeDictionary.ToList();
            // Rebuilds the dictionary with all serial RX/TX tags inserted first and all other tags
            // after them, each group still in pin-name order.
            myNonDupeDictionary = new Dictionary<string, connection>();
            foreach (KeyValuePair<string, connection> kv in myList)
            {
                if (kv.Value.bIsSerialRX || kv.Value.bISSerialTX)
                {
                    myNonDupeDictionary.Add(kv.Key, kv.Value);
                }
            }
            foreach (KeyValuePair<string, connection> kv in myList)
            {
                if(!kv.Value.bIsSerialRX && !kv.Value.bISSerialTX)
                {
                    myNonDupeDictionary.Add(kv.Key, kv.Value);
                }
            }
            // Running positions of the bit tags within this call, counted apart for outputs and
            // inputs and written to IndexWithinDataType.
            UInt16 output_index_within_datatype = 0;
            UInt16 input_index_within_datatype = 0;
            foreach (KeyValuePair<string, connection> tag in myNonDupeDictionary)
            {
                // Only tags routed to this module are handled; all others are left for the call
                // that handles their module.
                if(string.Compare(tag.Value.sModule, sRouting)==0)
                {
                // Plain input and output tags; the serial tags are handled in the block further
                // down.
                if (tag.Value.dataSource == dataSources.input || tag.Value.dataSource == dataSources.output)
                {
                    // The tag key must already exist in inputSWTK.dict, because the indexer throws
                    // when it is missing.
                    connectionProgramDetails inputCD = inputSWTK.dict[tag.Key];
                    myTagCountCumulative.iTagCount++;
                    // bFirstValueSeen lives in the shared cumulative object, so iTagFirstIndex
                    // gets the number of the first tag across all modules of this file, not of
                    // each module.
                    if (!myTagCountCumulative.bFirstValueSeen)
                    {
                        inputLinkedSub.iTagFirstIndex = iTagNumber;
                    }
                    myTagCountCumulative.bFirstValueSeen = true;
                    inputLinkedSub.iTagCount = myTagCountCumulative.iTagCount;
                    inputCD.TagNumber = iTagNumber;
                    // On the first tag of each type and direction in this module, records where
                    // that block begins. Bit and u8 starts are aligned first; the 16- and 32-bit
                    // and float starts take the current count as it stands.
                    switch (tag.Value.dataType)
                    {
                        case dataTypes._bit:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInBit)
                                    {
                                        myElementTagnameCount.bFirstInBit = false;
                                        // Rounds the bit count up to the next 16-bit word
                                        // boundary. Example: 21 used bits gives 21 % 16 = 5, adds
                                        // 11, so 32 and a base word of 2.
                                        if (myTagCountCumulative.iUsedBits % 16 != 0)
                                        {
                                            myTagCountCumulative.iUsedBits += (UInt16)(16 - myTagCountCumulative.iUsedBits % 16);
                                        }
                                        // Word number where this module's digital inputs begin.
                                        myTagCountCumulative.iDIBase = (UInt16)(myTagCountCumulative.iUsedBits / 16);
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutBit)
                                    {
                                        myElementTagnameCount.bFirstOutBit = false;
                                        if (myTagCountCumulative.iUsedBits % 16 != 0)
                                        {
                                            myTagCountCumulative.iUsedBits += (UInt16)(16 - myTagCountCumulative.iUsedBits % 16);
                                        }
                                        myTagCountCumulative.iDOBase = (UInt16)(myTagCountCumulative.iUsedBits / 16);
                                    }
                                }
                            }
                            break;

                        case dataTypes._ui8:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInU8)
                                    {
                                        myElementTagnameCount.bFirstInU8 = false;
                                        // Aligns the u8 count to an even number so the block
                                        // starts on a 16-bit word. Example: 5 becomes 6.
                                        if (myTagCountCumulative.iUsedU8 % 2 != 0)
                                        {
                                            myTagCountCumulative.iUsedU8 += 1;
                                        }
                                        myTagCountCumulative.iU8InBase = (UInt16)(myTagCountCumulative.iUsedU8);
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutU8)
                                    {
                                        myElementTagnameCount.bFirstOutU8 = false;
                                        if (myTagCountCumulative.iUsedU8 % 2 != 0)
                                        {
                                            myTagCountCumulative.iUsedU8 += 1;
                                        }
                                        myTagCountCumulative.iU8OutBase = (UInt16)(myTagCountCumulative.iUsedU8);
                                    }
                                }
                            }
                            break;

                        case dataTypes._ui16:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInU16)
                                    {
                                        // No alignment is needed, since each of these counts
                                        // already counts whole elements.
                                        myTagCountCumulative.iU16BaseIn = (UInt16)myTagCountCumulative.iUsedU16;
                                        myElementTagnameCount.bFirstInU16 = false;
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutU16)
                                    {
                                        myTagCountCumulative.iU16BaseOut = (UInt16)myTagCountCumulative.iUsedU16;
                                        myElementTagnameCount.bFirstOutU16 = false;
                                    }
                                }
                            }
                            break;

                        case dataTypes._i16:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInS16)
                                    {
                                        myTagCountCumulative.iS16BaseIn = (UInt16)myTagCountCumulative.iUsedS16;
                                        myElementTagnameCount.bFirstInS16 = false;
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutS16)
                                    {
                                        myTagCountCumulative.iS16BaseOut = (UInt16)myTagCountCumulative.iUsedS16;
                                        myElementTagnameCount.bFirstOutS16 = false;
                                    }
                                }
                            }
                            break;

                        case dataTypes._i32:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInS32)
                                    {
                                        myTagCountCumulative.iS32BaseIn = (UInt16)myTagCountCumulative.iUsedS32;
                                        myElementTagnameCount.bFirstInS32 = false;
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutS32)
                                    {
                                        myTagCountCumulative.iS32BaseOut = (UInt16)myTagCountCumulative.iUsedS32;
                                        myElementTagnameCount.bFirstOutS32 = false;
                                    }
                                }
                            }
                            break;

                        case dataTypes._float:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    if (myElementTagnameCount.bFirstInFloat)
                                    {
                                        myTagCountCumulative.iFloatBaseIn = (UInt16)myTagCountCumulative.iUsedFloat;
                                        myElementTagnameCount.bFirstInFloat = false;
                                    }
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    if (myElementTagnameCount.bFirstOutFloat)
                                    {
                                        myTagCountCumulative.iFloatBaseOut = (UInt16)myTagCountCumulative.iUsedFloat;
                                        myElementTagnameCount.bFirstOutFloat = false;
                                    }
                                }
                            }
                            break;
                    }
                    // Counts this module's tags per type and direction; the counts go to
                    // MessageDefineIOAssociation through myElementTagnameCount.
                    switch (tag.Value.dataType)
                    {
                        case dataTypes._bit:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumBitInOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumBitOutOrTo++;
                                }
                            }
                            break;

                        case dataTypes._ui8:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumU8InOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumU8OutOrTo++;
                                }
                            }
                            break;

                        case dataTypes._ui16:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumU16InOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumU16OutOrTo++;
                                }
                            }
                            break;

                        case dataTypes._i16:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumS16InOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumS16OutOrTo++;
                                }
                            }
                            break;

                        case dataTypes._i32:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumS32InOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumS32OutOrTo++;
                                }
                            }
                            break;

                        case dataTypes._float:
                            {
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    myElementTagnameCount.byNumFloatInOrFrom++;
                                }
                                else if (tag.Value.dataSource == dataSources.output)
                                {
                                    myElementTagnameCount.byNumFloatOutOrTo++;
                                }
                            }
                            break;
                    }
                    // Gives the tag its place in memory and advances the shared count for its
                    // type, plus the per-file counters in inputSWTK.
                    switch (tag.Value.dataType)
                    {
                        case dataTypes._bit:
                            {
                                // Bit position in the packed bit area before any port shift; it
                                // starts from the running count, so bits of earlier modules come
                                // first.
                                Int32 iWhereAdjusted = (Int32)myTagCountCumulative.iUsedBits;
                                // For these module types only, a port 1 tag is moved 6 bits
                                // forward. After a port 1 tag has been seen, a port 2 tag is moved
                                // 6 bits back.
                                if (tempLeaf.ioButton.mod_type == 4096 || tempLeaf.ioButton.mod_type == 4368 ||
                                    tempLeaf.ioButton.mod_type == 4640 || tempLeaf.ioButton.mod_type == 4176
                                    || tempLeaf.ioButton.mod_type == 4177)
                                {
                                    // Example: with 32 used bits, a port 1 tag gets position 38,
                                    // which gives word 2 and mask 64.
                                    if (tag.Value.iPort == 1)
                                    {
                                        iWhereAdjusted += 6;
                                        bHIOLead50 = true;
                                    }
                                    else if (bHIOLead50 && tag.Value.iPort == 2)
                                    {
                                        // bHIOLead50 is a local of this call, so this shift
                                        // applies only after a port 1 tag of the same module call.
                                        iWhereAdjusted -= 6;
                                    }
                                }
                                // Output bits are numbered in plain order within the module.
                                if (tag.Value.dataSource == dataSources.output)
                                {
                                    inputCD.IndexWithinDataType = output_index_within_datatype;
                                    output_index_within_datatype++;
                                }
                                if (tag.Value.dataSource == dataSources.input)
                                {
                                    // Input bits get the same ±6 port shift in their sub-index.
                                    // Unlike the bit position above, this shift does not depend on
                                    // the module type.
                                    UInt16 mySubIndex = input_index_within_datatype;
                                    if (tag.Value.iPort == 1)
                                    {
                                        mySubIndex += 6;
                                    }
                                    else if (bHIOLead50 && tag.Value.iPort == 2)
                                    {
                                        mySubIndex -= 6;
                                    }
                                    inputCD.IndexWithinDataType = mySubIndex;
                                    input_index_within_datatype++;
                                }
                                // Word holding the bit, and a one-bit mask for its place in that
                                // word. Example: position 21 gives word 1 and mask 2^5 = 32.
                                inputCD.index = (UInt16)(iWhereAdjusted / 16);
                                inputCD.mask = (UInt16)Math.Pow((double)2, (double)iWhereAdjusted % 16);
                                // Only the unshifted count moves on by one, so the port shift
                                // changes this tag's position but not where the next tag starts.
                                inputSWTK.iUsedBits++;
                                myTagCountCumulative.iUsedBits++;
                            }
                            break;

                        case dataTypes._ui8:
                            {
                                // u8 values take no stack words here; getTagnameDetails adds words
                                // for them once all tags are counted.
                                inputCD.index = (UInt16)myTagCountCumulative.iUsedU8;
                                inputSWTK.iUsedChars++;
                                myTagCountCumulative.iUsedU8 += 1;
                            }
                            break;

                        case dataTypes._ui16:
                            {
                                inputCD.index = (UInt16)myTagCountCumulative.iUsedU16;
                                myTagCountCumulative.iUsedU16++;
                                // One 16-bit word for each 16-bit value.
                                inputSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                inputSWTK.iUsedU16++;
                            }
                            break;

                        case dataTypes._i16:
                            {
                                inputCD.index = (UInt16)myTagCountCumulative.iUsedS16;
                                myTagCountCumulative.iUsedS16++;
                                inputSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                inputSWTK.iUsedS16++;
                            }
                            break;

                        case dataTypes._i32:
                            {
                                inputCD.index = (UInt16)myTagCountCumulative.iUsedS32;
                                myTagCountCumulative.iUsedS32++;
                                // 32-bit values take two 16-bit words each; float does the same
                                // below.
                                inputSWTK.iNumOf16BitWordsOfStackSpaceUsed += 2;
                                inputSWTK.iUsedS32++;
                            }
                            break;

                        case dataTypes._float:
                            {
                                inputCD.index = (UInt16)myTagCountCumulative.iUsedFloat;
                                myTagCountCumulative.iUsedFloat++;
                                inputSWTK.iNumOf16BitWordsOfStackSpaceUsed += 2;
                                inputSWTK.iUsedFloat++;
                            }
                            break;
                    }
                    // Each handled I/O tag uses one tag number.
                    iTagNumber++;
                }
                // Serial RX/TX tags are always treated as single bits, with the same first-tag
                // bookkeeping as above.
                if (tag.Value.bIsSerialRX || tag.Value.bISSerialTX)
                {
                    connectionProgramDetails inputCD = inputSWTK.dict[tag.Key];
                    myTagCountCumulative.iTagCount++;
                    if (!myTagCountCumulative.bFirstValueSeen)
                    {
                        inputLinkedSub.iTagFirstIndex = iTagNumber;
                    }
                    myTagCountCumulative.bFirstValueSeen = true;
                    inputLinkedSub.iTagCount = myTagCountCumulative.iTagCount;
                    inputCD.TagNumber = iTagNumber;
                    // Aligns to a word boundary on the first serial bit of each direction, sharing
                    // the bFirstInBit and bFirstOutBit flags with plain bit tags.
                    if (tag.Value.dataSource == dataSources.input)
                    {
                        if (myElementTagnameCount.bFirstInBit)
                        {
                            myElementTagnameCount.bFirstInBit = false;
                            if (myTagCountCumulative.iUsedBits % 16 != 0)
                            {
                                myTagCountCumulative.iUsedBits += (UInt16)(16 - myTagCountCumulative.iUsedBits % 16);
                            }
                            myTagCountCumulative.iDIBase = (UInt16)(myTagCountCumulative.iUsedBits / 16);
                        }
                    }
                    else if (tag.Value.dataSource == dataSources.output)
                    {
                        if (myElementTagnameCount.bFirstOutBit)
                        {
                            myElementTagnameCount.bFirstOutBit = false;
                            if (myTagCountCumulative.iUsedBits % 16 != 0)
                            {
                                myTagCountCumulative.iUsedBits += (UInt16)(16 - myTagCountCumulative.iUsedBits % 16);
                            }
                            myTagCountCumulative.iDOBase = (UInt16)(myTagCountCumulative.iUsedBits / 16);
                        }
                    }
                    if (tag.Value.dataSource == dataSources.input)
                    {
                        myElementTagnameCount.byNumBitInOrFrom++;
                    }
                    else if (tag.Value.dataSource == dataSources.output)
                    {
                        myElementTagnameCount.byNumBitOutOrTo++;
                    }
                    // The port shift here applies to every module type, unlike the one for plain
                    // bits.
                    Int32 iWhereAdjusted = (Int32)myTagCountCumulative.iUsedBits;
                    if (tag.Value.iPort == 1)
                    {
                        iWhereAdjusted += 6;
                        bHIOLead50 = true;
                    }
                    else if (bHIOLead50 && tag.Value.iPort == 2)
                    {
                        iWhereAdjusted -= 6;
                    }
                    if (tag.Value.dataSource == dataSources.output)
                    {
                        inputCD.IndexWithinDataType = output_index_within_datatype;
                        output_index_within_datatype++;
                    }
                    if (tag.Value.dataSource == dataSources.input)
                    {
                        UInt16 mySubIndex = input_index_within_datatype;
                        if (tag.Value.iPort == 1)
                        {
                            mySubIndex += 6;
                        }
                        else if (bHIOLead50 && tag.Value.iPort == 2)
                        {
                            mySubIndex -= 6;
                        }
                        inputCD.IndexWithinDataType = mySubIndex;
                        input_index_within_datatype++;
                    }
                    // Same word and mask rule as for plain bits: word = position / 16, mask =
                    // 2^(position % 16).
                    inputCD.index = (UInt16)(iWhereAdjusted / 16);
                    inputCD.mask = (UInt16)Math.Pow((double)2, (double)iWhereAdjusted % 16);
                    inputSWTK.iUsedBits++;
                    myTagCountCumulative.iUsedBits++;
                    iTagNumber++;
                }
                }
            }
            // Pads the bit and u8 counts to whole words after this module, so the next module or
            // the local tags start on a word boundary. Example: 33 bits becomes 48.
            if ((myTagCountCumulative.iUsedBits % 16) > 0)
            {
                myTagCountCumulative.iUsedBits += (UInt16)(16 - myTagCountCumulative.iUsedBits % 16);
            }
            if ((myTagCountCumulative.iUsedU8 % 2) > 0)
            {
                myTagCountCumulative.iUsedU8 += 1;
            }
            // Callers get no status; all results are left in the ref parameters and in the entries
            // of inputSWTK.dict.
            return false;
        }
        /// <summary>
        /// Walks the leaf tree from iLeafNumber and appends one entry per leaf that has an ioButton
        /// to four parallel lists: module path, embedded flag, F2 (or null) and module type. Leaf n
        /// has children 2n+1 and 2n+2 for n from 0 to 6. A child's path adds "1" or "2" to its
        /// parent's path, so leaf 4 gets "12".
        /// </summary>
        public void getHardwareModulesAssignedToProjectFile(int iLeafNumber, ref ArrayList alHardwareModules, string sModule, ref ArrayList alHardwareConnectedIsEmbedded, bool bFirstPass,
            ref ArrayList alHardwareConnectedF2s, ref ArrayList alHardwareConnectedModuleType)
        {
            // A walk from leaf 0 first clears the Traversed and ShouldTraverse flags on every
            // leaf. The inner test is always true here, so each leaf ends with ShouldTraverse set.
            if (iLeafNumber == 0)
            {
                for (int i = 0; i < alLeafs.Count; i++)
                {
                    Leaf tempLeaf = (Leaf)alLeafs[i];
                    tempLeaf.Traversed = false;
                    tempLeaf.ShouldTraverse = false;
                    if (iLeafNumber == 0)
                    {
                        tempLeaf.ShouldTraverse = true;
                    }
                }
            }
            // iLeafNumber must be a valid index into alLeafs.
            Leaf tempLeafA = (Leaf)alLeafs[iLeafNumber];
            // A leaf with no ioButton adds nothing, and its children are not visited.
            if (tempLeafA.ioButton != null)
            {
                bool bIsActualModule = false;
                // All four lists are appended together so that one index refers to the same module
                // in each.
                alHardwareConnectedModuleType.Add(tempLeafA.ioButton.mod_type);
                alHardwareModules.Add(sModule);
                // The starting leaf counts as a real module even when embedded; any later embedded
                // leaf is listed as embedded, and its subtree is skipped.
                if (bFirstPass || !tempLeafA.embedSub)
                {
                    alHardwareConnectedIsEmbedded.Add(false);
                    bIsActualModule = true;
                }
                else
                {
                    alHardwareConnectedIsEmbedded.Add(true);
                }
                bool bAddedOne = false;
                ArrayList myAL = new ArrayList();
                // With no matching entry in dictESubs the list stays empty, and null is added
                // below.
                if (dictESubs.ContainsKey(tempLeafA.ioButton.sESub))
                {
                    myAL = dictESubs[tempLeafA.ioButton.sESub].alSWTKs;
                }
                // Adds the F2 of the first linked sub of each project-file entry.
                for (int i = 0; i < myAL.Count; i++)
                {
                    SubWithTagKeys tempSWTK = (SubWithTagKeys)myAL[i];
                    if (tempSWTK.bIsProjectFile)
                    {
                        linkedSub tempLInkedSub = (linkedSub)tempSWTK.alLinkedSubs[0];
                        alHardwareConnectedF2s.Add(tempLInkedSub.myF2);
                        bAddedOne = true;
                    }
                }
                // Null keeps the F2 list the same length as the others when no project file is
                // found.
                if (!bAddedOne)
                {
                    alHardwareConnectedF2s.Add(null);
                }
                int i1 = -1;
                int i2 = -1;
                // Children exist only for leaves 0 to 6; any other leaf keeps -1 and ends the
                // walk.
                switch (iLeafNumber)
                {
                    case 0:
                        {
                            i1 = 1;
                            i2 = 2;
                        }
                        break;
                    case 1:
                        {
                            i1 = 3;
                            i2 = 4;
                        }
                        break;
                    case 2:
                        {
                            i1 = 5;
                            i2 = 6;
                        }
                        break;
                    case 3:
                        {
                            i1 = 7;
                            i2 = 8;
                        }
                        break;
                    case 4:
                        {
                            i1 = 9;
                            i2 = 10;
                        }
                        break;
                    case 5:
                        {
                            i1 = 11;
                            i2 = 12;
                        }
                        break;
                    case 6:
                        {
                            i1 = 13;
                            i2 = 14;
                        }
                        break;
                        
                }
                // Recursion goes first into child 1 then child 2, so the lists are in depth-first
                // order, for example "", "1", "11", "12", "2".
                if (bIsActualModule && i1 > -1)
                {
                    // bFirstPass is false below the start, so embedded children are marked as
                    // embedded.
                    getHardwareModulesAssignedToProjectFile(i1, ref alHardwareModules, sModule + "1", ref alHardwareConnectedIsEmbedded, false, ref alHardwareConnectedF2s, ref alHardwareConnectedModuleType);
                    getHardwareModulesAssignedToProjectFile(i2, ref alHardwareModules, sModule + "2", ref alHardwareConnectedIsEmbedded, false, ref alHardwareConnectedF2s, ref alHardwareConnectedModuleType);
                }
            }
        }
        /// <summary>
        /// For the root leaf and each embedded leaf, numbers all tags of every project file and
        /// lays out its memory. First come the I/O tags of each hardware module in tree order, then
        /// the file's local tags. Finally the byte offset of each type block and the stack size are
        /// computed.
        /// </summary>
        public void getTagnameDetails(ArrayList alPathsToSendOut)
        {
            FileInfo fi = new FileInfo(ladderProject.Text);
            
            for (int i = 0; i < alLeafs.Count; i++)
            {
                // Tag numbers begin at 1 again for each leaf, and they go on across all of the
                // leaf's files and modules.
                UInt16 iNextAvailableTag = 1;
                Leaf tempL = (Leaf)alLeafs[i];
                if (tempL.embedSub || i == 0)
                {
                    // The leaf's sESub key must be in dictESubs, because the indexer throws if it
                    // is missing.
                    ArrayList myAL = dictESubs[tempL.ioButton.sESub].alSWTKs;
                    for (int j = 0; j < myAL.Count; j++)
                    {
                        SubWithTagKeys tempSWTK = (SubWithTagKeys)myAL[j];
                        // One cumulative counter per SubWithTagKeys, shared by all its linked subs
                        // and module calls, so their indexes do not overlap.
                        elementTagnameCountCumulative myTagCountCumulative = new elementTagnameCountCumulative();
                        for (int k = 0; k < tempSWTK.alLinkedSubs.Count; k++)
                        {
                            linkedSub tempLinkedSub = (linkedSub)tempSWTK.alLinkedSubs[k];
                            // Only the linked sub flagged this way has its tags counted and its
                            // layout fields reset and rebuilt.
                            if (tempLinkedSub.bNameFileAfterThisLinkedSub)
                            {
                                // All layout fields are cleared so that the += steps below begin
                                // from zero.
                                tempSWTK.iNumOf16BitWordsOfStackSpaceUsed = 0;
                                tempSWTK.iIndexOfFirstChar = 0;
                                tempSWTK.iIndexOfFirstU16 = 0;
                                tempSWTK.iIndexOfFirstS16 = 0;
                                tempSWTK.iIndexOfFirstS32 = 0;
                                tempSWTK.iIndexOfFirstFloat = 0;
                                tempSWTK.iIndexOfFirstPassByRef = 0;
                                tempSWTK.iUsedBits = 0;
                                tempSWTK.iUsedChars = 0;
                                tempSWTK.iUsedFloat = 0;
                                tempSWTK.iUsedS16 = 0;
                                tempSWTK.iUsedS32 = 0;
                                tempSWTK.iUsedU16 = 0;
                                tempSWTK.iUsedPassByRef = 0;
                                // Only project files carry hardware I/O; other files go straight
                                // to local tags.
                                if (tempSWTK.bIsProjectFile)
                                {
                                    int iit;
                                    ArrayList alHardwareModules = new ArrayList();
                                    ArrayList alHardwareConnectedIsEmbedded = new ArrayList();
                                    ArrayList alHardwareF2s = new ArrayList();
                                    ArrayList alHardwareConnectedModuleType = new ArrayList();
                                    // An embedded non-root leaf is put first with path "-1", its
                                    // own F2 and its parent's module type. Its I/O is then handled
                                    // as embedded before the hardware walk.
                                    if (tempL.embedSub && i != 0)
                                    {
                                        Form2 tempF2 = tempLinkedSub.myF2;
                                        alHardwareModules.Add("-1");
                                        alHardwareConnectedIsEmbedded.Add(true);
                                        alHardwareF2s.Add(tempF2);
                                        int iParentIndex = SetupHardware.getParentFromChildIndex(i);
                                        alHardwareConnectedModuleType.Add(((Leaf)alLeafs[iParentIndex]).ioButton.mod_type);
                                    }
                                    // Fills the lists with this leaf and its subtree; as the first
                                    // pass, this leaf counts as a real module.
                                    getHardwareModulesAssignedToProjectFile(i, ref alHardwareModules, "", ref alHardwareConnectedIsEmbedded, true, ref alHardwareF2s, ref alHardwareConnectedModuleType);
                                    for (iit = 0; iit < alHardwareModules.Count; iit++)
                                    {
                                        // A new per-module count object for each module, while
                                        // myTagCountCumulative goes on across modules.
                                        elementTagnameCount myElementTagnameCount = new elementTagnameCount();
                                        string sModule = (string)alHardwareModules[iit];
                                        bool bIsEmbedded = (bool)alHardwareConnectedIsEmbedded[iit];
                                        // Embedded modules take their details from their F2, while
                                        // real modules place their tags in the shared counters.
                                        if (bIsEmbedded)
                                        {
                                            assignEmbeddedIODetails((Form2)alHardwareF2s[iit], ref myElementTagnameCount);
                                        }
                                        else
                                        {
                                            assignIOTagnameDetail(tempL, ref iNextAvailableTag, ref tempSWTK, ref tempLinkedSub.myF2, ref myTagCountCumulative, ref myElementTagnameCount, tempLinkedSub, sModule);
                                        }
                                        // Reports this module's counts and the cumulative state;
                                        // the module type is unboxed from the ArrayList as UInt16.
                                        MessageDefineIOAssociation(tempL, sModule, myElementTagnameCount, myTagCountCumulative, i, alPathsToSendOut, tempLinkedSub, bIsEmbedded, (UInt16)alHardwareConnectedModuleType[iit]);
                                    }
                                }
                                // Local tags go after all I/O tags, so their numbers and indexes
                                // follow the hardware ones.
                                foreach (KeyValuePair<string, connection> tag in tempLinkedSub.myF2.dictTagsSoftwareLocal.dict)
                                {
                                    // Every non-I/O, non-serial tag uses a tag number, even when
                                    // no branch below gives it an index.
                                    if (tag.Value.dataSource != dataSources.input && tag.Value.dataSource != dataSources.output && !tag.Value.bIsSerialRX && !tag.Value.bISSerialTX)
                                    {
                                        myTagCountCumulative.iTagCount++;
                                        // Not set for files whose F2 is marked as a project; for
                                        // the rest, the first local tag sets it if no I/O tag came
                                        // first.
                                        if (!myTagCountCumulative.bFirstValueSeen && !tempLinkedSub.myF2.bIsProject)
                                        {
                                            tempLinkedSub.iTagFirstIndex = iNextAvailableTag;
                                        }
                                        myTagCountCumulative.bFirstValueSeen = true;
                                        tempLinkedSub.iTagCount = myTagCountCumulative.iTagCount;
                                        connection tempCon = connection.transferConnDataOnly(tag.Value);
                                        connectionProgramDetails tempCD = tempSWTK.dict[tag.Key];
                                        // tempSWTK.dict must hold this key, or the indexer throws.
                                        tempCD.TagNumber = iNextAvailableTag;
                                        // A pass-by-ref tag takes a slot in its own counter and 4
                                        // 16-bit words of stack.
                                        if (tempCon.bPassedByRef)
                                        {
                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedPassByRef;
                                            myTagCountCumulative.iUsedPassByRef++;
                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += 4;
                                            tempSWTK.iUsedPassByRef++;
                                        }
                                        else if (tempCon.dataSource == dataSources.register && !tempCon.bIsSerialRX && !tempCon.bISSerialTX)
                                        {
                                            // Register arrays take iArraySize elements of their
                                            // type, yet count as one entry in the per-file type
                                            // counters.
                                            if (tempCon.bIsArray)
                                            {
                                                switch (tempCon.dataType)
                                                {
                                                    case dataTypes._bit:
                                                        {
                                                            // For bit arrays the index is a bit offset, not a
                                                            // word index, and no mask is set. Example: at 20
                                                            // used bits an 8-bit array gets index 20 and moves
                                                            // the count to 28.
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedBits;
                                                            myTagCountCumulative.iUsedBits += tempCon.iArraySize;
                                                            tempSWTK.iUsedBits++;
                                                        }
                                                        break;

                                                    case dataTypes._ui8:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedU8;
                                                            myTagCountCumulative.iUsedU8 += tempCon.iArraySize;
                                                            tempSWTK.iUsedChars++;
                                                        }
                                                        break;

                                                    case dataTypes._ui16:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedU16;
                                                            myTagCountCumulative.iUsedU16 += tempCon.iArraySize;
                                                            // 16-bit arrays use one word per element; 32-bit and
                                                            // float arrays use two, as below.
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += tempCon.iArraySize;
                                                            tempSWTK.iUsedU16++;
                                                        }
                                                        break;

                                                    case dataTypes._i16:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedS16;
                                                            myTagCountCumulative.iUsedS16 += tempCon.iArraySize;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += tempCon.iArraySize;
                                                            tempSWTK.iUsedS16++;
                                                        }
                                                        break;

                                                    case dataTypes._i32:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedS32;
                                                            myTagCountCumulative.iUsedS32 += tempCon.iArraySize;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += tempCon.iArraySize * 2;
                                                            tempSWTK.iUsedS32++;
                                                        }
                                                        break;

                                                    case dataTypes._float:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedFloat;
                                                            myTagCountCumulative.iUsedFloat += tempCon.iArraySize;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += tempCon.iArraySize * 2;
                                                            tempSWTK.iUsedFloat++;
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Scalar registers take one element each; bit and u8
                                                // stack words are added after all tags are counted.
                                                switch (tempCon.dataType)
                                                {
                                                    case dataTypes._bit:
                                                        {
                                                            // Same word and mask rule as for I/O bits, with no
                                                            // port shift. Example: 17 used bits gives word 1 and
                                                            // mask 2.
                                                            tempCD.index = (UInt16)(myTagCountCumulative.iUsedBits / 16);
                                                            tempCD.mask = (UInt16)Math.Pow((double)2, (double)myTagCountCumulative.iUsedBits % 16);
                                                            tempSWTK.iUsedBits++;
                                                            myTagCountCumulative.iUsedBits++;
                                                        }
                                                        break;

                                                    case dataTypes._ui8:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedU8;
                                                            tempSWTK.iUsedChars++;
                                                            myTagCountCumulative.iUsedU8++;
                                                        }
                                                        break;

                                                    case dataTypes._ui16:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedU16;
                                                            myTagCountCumulative.iUsedU16++;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                                            tempSWTK.iUsedU16++;
                                                        }
                                                        break;

                                                    case dataTypes._i16:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedS16;
                                                            myTagCountCumulative.iUsedS16++;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                                            tempSWTK.iUsedS16++;
                                                        }
                                                        break;

                                                    case dataTypes._i32:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedS32;
                                                            myTagCountCumulative.iUsedS32++;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += 2;
                                                            tempSWTK.iUsedS32++;
                                                        }
                                                        break;

                                                    case dataTypes._float:
                                                        {
                                                            tempCD.index = (UInt16)myTagCountCumulative.iUsedFloat;
                                                            myTagCountCumulative.iUsedFloat++;
                                                            tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += 2;
                                                            tempSWTK.iUsedFloat++;
                                                        }
                                                        break;
                                                }
                                            }
                                        }

                                        // The number is used even for local tags that are neither
                                        // pass-by-ref nor register.
                                        iNextAvailableTag++;
                                    }
                                }
                                // Turns the bit count into whole words. Chars start after them at
                                // a byte offset of 2 per word, plus one more word for a partial
                                // one. Example: 35 bits makes 2 words plus 1, so chars begin at
                                // byte 6.
                                tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += myTagCountCumulative.iUsedBits / 16;
                                tempSWTK.iIndexOfFirstChar += (myTagCountCumulative.iUsedBits / 16) * 2;
                                if (myTagCountCumulative.iUsedBits % 16 > 0)
                                {
                                    tempSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                    tempSWTK.iIndexOfFirstChar += 2;
                                }
                                // u8 values are packed two per word, and an odd count adds one
                                // more word. Example: 3 values from byte 6 take 2 words, so u16
                                // begins at byte 10.
                                tempSWTK.iNumOf16BitWordsOfStackSpaceUsed += myTagCountCumulative.iUsedU8 / 2;
                                tempSWTK.iIndexOfFirstU16 = tempSWTK.iIndexOfFirstChar + (myTagCountCumulative.iUsedU8 / 2) * 2;
                                if (myTagCountCumulative.iUsedU8 % 2 > 0)
                                {
                                    tempSWTK.iNumOf16BitWordsOfStackSpaceUsed++;
                                    tempSWTK.iIndexOfFirstU16 += 2;
                                }
                                // Each block's start is the previous start plus its size in bytes:
                                // 2 per u16 or s16, 4 per s32 or float. Example: 2 u16 and 1 float
                                // from byte 10 put S32 and Float at 14 and PassByRef at 18.
                                tempSWTK.iIndexOfFirstS16 = tempSWTK.iIndexOfFirstU16 + myTagCountCumulative.iUsedU16 * 2;
                                tempSWTK.iIndexOfFirstS32 = tempSWTK.iIndexOfFirstS16 + myTagCountCumulative.iUsedS16 * 2;
                                tempSWTK.iIndexOfFirstFloat = tempSWTK.iIndexOfFirstS32 + myTagCountCumulative.iUsedS32 * 4;
                                tempSWTK.iIndexOfFirstPassByRef = tempSWTK.iIndexOfFirstFloat + myTagCountCumulative.iUsedFloat * 4;
                                // Doubling turns the word count into bytes, in the same units as
                                // the offsets above. Example: the tags in the examples above give
                                // 9 words, so 18, equal to the pass-by-ref start when there are no
                                // pass-by-ref tags.
                                tempSWTK.iNumOf16BitWordsOfStackSpaceUsed *= 2;
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Builds the byte messages for downloading to and controlling a controller and its I/O blocks, and
 * queues them for sending. Each builder fills an ArrayList of boxed bytes: first the header from
 * setupSendHeader, then a message id, then fields. Words are split by seperateUI16IntoTwoBytes,
 * which puts the high byte first on a little-endian host. Finished messages are appended to the
 * caller's alPathsToSendOut, which addMessageToStack later moves into the per-type queues of
 * myMessages. Some builders take running counters by ref and advance them, so that calls made in
 * sequence hand out consecutive subroutine, data-pointer and call-stack numbers.
 */
#region Referenced Namespaces

using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Renrorio;

#endregion

namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Sends message 3 for every project-file subroutine that embedded-subroutine I/O blocks
        /// use. The subroutines come from dictESubs by way of each block's ioButton.sESub. Only
        /// linked subs flagged bNameFileAfterThisLinkedSub are sent, one or more messages each.
        /// Each element of the linked form's config inputs is written with its association number.
        /// The elements are split into chunks of about 30 words, and each chunk carries its
        /// starting word offset.
        /// </summary>
        public void ObjectDataAssociationWrite(ArrayList alPathsToSendOut)
        {
            //project file object data association
            for (var i = 0; i < alLeafs.Count; i++) //alLeafs.Count = the number of IO blocks on the schematic
            {
                var tempLeaf = (Leaf) alLeafs[i];
                // Index 0 of alLeafs is the controller, so it is skipped even when flagged
                // embedSub.
                if ((tempLeaf.embedSub) && (i != 0))
                {
                    //esub IO block, not controller
                    var alTempSWTK = dictESubs[tempLeaf.ioButton.sESub].alSWTKs;
                    // Each SWTK of the block's embedded sub is examined; only project files send
                    // anything.
                    for (var h = 0; h < alTempSWTK.Count; h++)
                    {
                        var tempSWTK = (SubWithTagKeys) alTempSWTK[h];
                        {
                            if (tempSWTK.bIsProjectFile)
                            {
                                for (var j = 0; j < tempSWTK.alLinkedSubs.Count; j++)
                                    //for each tabsheet subroutine, the user has linked the tabsheet subs to IO blocks on the schematic
                                {
                                    var tempLinkedSub = (linkedSub) tempSWTK.alLinkedSubs[j];
                                    if (tempLinkedSub.bNameFileAfterThisLinkedSub)
                                    {
                                        var tempF2 = tempLinkedSub.myF2;
                                        // These locals live for one linked sub and are shared by
                                        // all its chunks. iStartingElement resumes the element
                                        // loop where the last chunk stopped. The offset grows by
                                        // each chunk's word count.
                                        var bDone = false;
                                        var iStartingElement = 0;
                                        int Tag_Association_Start_Offset_Number = 0;
                                        // Each data type has its own association counter starting
                                        // at 96, in two sets: one for project connections and one
                                        // for connections from embedded subs. Each element takes
                                        // the current value and increments it, so the first two
                                        // bit elements get 96 and 97.
                                        byte byAssociationMask = 96;
                                        byte byAssociationUI8 = 96;
                                        byte byAssociationUI16 = 96;
                                        byte byAssociationI16 = 96;
                                        byte byAssociationI32 = 96;
                                        byte byAssociationFloat = 96;
                                        byte byFromAssociationBit = 96;
                                        byte byFromAssociationU8 = 96;
                                        byte byFromAssociationU16 = 96;
                                        byte byFromAssociationS16 = 96;
                                        byte byFromAssociationS32 = 96;
                                        byte byFromAssociationFloat = 96;
                                        // A form with no config input elements produces no message
                                        // for this linked sub.
                                        if (tempF2.myConfigInputsData.alElements.Count > 0)
                                        {
                                            while (!bDone)
                                            {
                                                var alToSend = new ArrayList();
                                                // The header is built for leaf i, so the message is
                                                // routed to this I/O block.
                                                setupSendHeader(alToSend, false, -1, i, 0);
                                                alToSend.Add((byte) 3); //message id
                                                byte msb = 0, lsb = 0;
                                                // The start offset is the sum of the word counts of
                                                // the earlier chunks of this linked sub.
                                                seperateUI16IntoTwoBytes((ushort) Tag_Association_Start_Offset_Number, ref msb, ref lsb);
                                                alToSend.Add(msb);
                                                alToSend.Add(lsb);
                                                // iSizeofWord is the index where the word-count
                                                // field begins; the two zero bytes added next hold
                                                // its place until the chunk is finished.
                                                var iSizeofWord = alToSend.Count;
                                                seperateUI16IntoTwoBytes(0, ref msb, ref lsb);
                                                alToSend.Add(msb);
                                                alToSend.Add(lsb);
                                                for (var k = iStartingElement;
                                                    k < tempF2.myConfigInputsData.alElements.Count;
                                                    k++)
                                                {
                                                    var tempElement = (Element) tempF2.myConfigInputsData.alElements[k];
                                                    //get the connection from software, addTypeIndexMask(Single) uses some of its components
                                                    var tempConn = tempF2.dictTagsSoftwareLocal.GetConn(tempElement.sAddress);
                                                    // The element's connection decides which counter set
                                                    // supplies its association number and which flag is
                                                    // passed on to addTypeIndexMaskSingle.
                                                    if (!tempConn.bFromEmbedded)
                                                    {
                                                        //non-embedded, access the project's objects
                                                        byte byTempAssociation = 255;
                                                        // A data type not listed here keeps the association
                                                        // value 255 and advances no counter.
                                                        switch (tempConn.dataType)
                                                        {
                                                            case dataTypes._bit:
                                                                byTempAssociation = byAssociationMask++;
                                                                break;
                                                            case dataTypes._ui8:
                                                                byTempAssociation = byAssociationUI8++;
                                                                break;
                                                            case dataTypes._ui16:
                                                                byTempAssociation = byAssociationUI16++;
                                                                break;
                                                            case dataTypes._i16:
                                                                byTempAssociation = byAssociationI16++;
                                                                break;
                                                            case dataTypes._i32:
                                                                byTempAssociation = byAssociationI32++;
                                                                break;
                                                            case dataTypes._float:
                                                                byTempAssociation = byAssociationFloat++;
                                                                break;
                                                        }
                                                        // addTypeIndexMaskSingle appends this element's
                                                        // encoded bytes to alToSend by ref.
                                                        Solve.addTypeIndexMaskSingle(ref alToSend, tempElement,
                                                            tempF2.dictTagsSoftwareLocal, tempSWTK.dict, false, byTempAssociation,
                                                            true, false, false, true);
                                                    }
                                                    else
                                                    {
                                                        //embedded subroutine, access the subs objects
                                                        byte byTempAssociation = 255;
                                                        switch (tempConn.dataType)
                                                        {
                                                            case dataTypes._bit:
                                                                byTempAssociation = byFromAssociationBit++;
                                                                break;
                                                            case dataTypes._ui8:
                                                                byTempAssociation = byFromAssociationU8++;
                                                                break;
                                                            case dataTypes._ui16:
                                                                byTempAssociation = byFromAssociationU16++;
                                                                break;
                                                            case dataTypes._i16:
                                                                byTempAssociation = byFromAssociationS16++;
                                                                break;
                                                            case dataTypes._i32:
                                                                byTempAssociation = byFromAssociationS32++;
                                                                break;
                                                            case dataTypes._float:
                                                                byTempAssociation = byFromAssociationFloat++;
                                                                break;
                                                        }
                                                        Solve.addTypeIndexMaskSingle(ref alToSend, tempElement,
                                                            tempF2.dictTagsSoftwareLocal, tempSWTK.dict, true,
                                                            byTempAssociation, true, false, false, true);
                                                    }
                                                    // The last-element check runs before the size check,
                                                    // so the final chunk always sets bDone, even when it
                                                    // also reaches the size limit.
                                                    if (k == tempF2.myConfigInputsData.alElements.Count - 1)
                                                    {
                                                        bDone = true;
                                                        break;
                                                    }
                                                    // The body size is the bytes after the word-count
                                                    // field, halved with integer division. A chunk
                                                    // closes on the first element that brings it to 30
                                                    // words or more, so it can go past 30 by that
                                                    // element's size. Suppose each element added 2
                                                    // words: then 40 elements would be split into chunks
                                                    // of 15, 15 and 10.
                                                    if (((alToSend.Count - iSizeofWord - 2)/2) >= 30)
                                                    {
                                                        iStartingElement = k + 1;
                                                        break;
                                                    }
                                                }
                                                // Continuing the 2-word example, the chunks carry
                                                // start offsets 0, 30 and 60. Their word-count
                                                // fields are 0x801E, 0x801E and 0x0014.
                                                var wordCount = (ushort) ((alToSend.Count - iSizeofWord - 2)/2);
                                                Tag_Association_Start_Offset_Number += wordCount;
                                                if (bDone == false)
                                                {
                                                    // Bit 15 of the word count marks that another chunk
                                                    // for the same linked sub follows; only the last
                                                    // chunk has it clear.
                                                    wordCount += 0x8000;
                                                }
                                                seperateUI16IntoTwoBytes(wordCount, ref msb, ref lsb);
                                                // The finished count overwrites the two placeholder
                                                // bytes, high byte first.
                                                alToSend[(int) iSizeofWord] = msb;
                                                alToSend[(int) iSizeofWord + 1] = lsb; //place number of words in
                                                alPathsToSendOut.Add(alToSend); //end setup of alToSend
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds message 18, which describes one I/O block's subroutine. It carries the routing,
        /// module type, software version, organisation and product codes, and a 24-byte file name.
        /// Then come twelve per-type tag counts and twelve base words. After the header the message
        /// is always 71 bytes: 11 bytes of id and words, 24 of name, 12 of counts and 24 of bases.
        /// </summary>
        public void MessageDefineIOAssociation(Leaf tempLeaf, string sRouting, elementTagnameCount myElementTagnameCount,
            elementTagnameCountCumulative myTagCountCumulativeProject, int ialLeafsIndex, ArrayList alPathsToSendOut,
            linkedSub inputLinkedSub, bool bEmbedded, ushort ModuleType)
        {
            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, ialLeafsIndex, 0);
            alToSend.Add((byte) 18); //message id
            byte msb = 0, lsb = 0;
            // SetupHardware.getRoutFromString turns the routing string into the 16-bit routing
            // word sent here.
            var routing = SetupHardware.getRoutFromString(sRouting);
            seperateUI16IntoTwoBytes(routing, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(ModuleType, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(tempLeaf.ioButton.SWver, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            ushort orgCode;
            ushort productCodePrefix;
            // Embedded subroutines send organisation 0 and product prefix 0x1000; anything else
            // sends 0xffff and 0xf000.
            if (bEmbedded)
            {
                orgCode = 0;
                productCodePrefix = 0x1000;
            }
            else
            {
                orgCode = 0xffff;
                productCodePrefix = 0xf000;
            }
            seperateUI16IntoTwoBytes(orgCode, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            // Only the low 12 bits of prod_code are kept and the prefix fills the top 4 bits. For
            // example, prod_code 0x2345 becomes 0x1345 when embedded and 0xF345 otherwise.
            var productCodeLow = (ushort) (tempLeaf.ioButton.prod_code & 0xfff);
            var productCode = (ushort) (productCodePrefix + productCodeLow);
            seperateUI16IntoTwoBytes(productCode, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            //file name, padded with spaces to 24 characters
            if (inputLinkedSub.myF2.bIsProject || inputLinkedSub.myF2.bIsEmbeddedSub)
            {
                // FileInfo.Name drops the directory part of the form's Text, leaving only the file
                // name with its extension. Each char is cast to a byte, keeping only its low 8
                // bits.
                var fileInfo = new FileInfo(inputLinkedSub.myF2.Text);
                var nameChars = fileInfo.Name.ToCharArray();
                var iLength = nameChars.Count();
                if (iLength > 24)
                {
                    iLength = 24;
                }
                for (var k = 0; k < iLength; k++)
                {
                    alToSend.Add((byte) nameChars[k]);
                }
                // Padding starts at the full name length, so a name of 24 characters or more gets
                // no spaces; the field is exactly 24 bytes either way.
                for (var k = nameChars.Count(); k < 24; k++)
                {
                    alToSend.Add((byte) 32);
                }
            }
            else
            {
                // A form that is neither a project nor an embedded sub sends 24 bytes of 0xFF in
                // place of a name.
                for (var k = 0; k < 24; k++)
                {
                    alToSend.Add((byte) 255);
                }
            }
            // The twelve count bytes go in pairs per type, bit, U8, U16, S16, S32 and float, each
            // with the out/to count before the in/from count.
            alToSend.Add(myElementTagnameCount.byNumBitOutOrTo);
            alToSend.Add(myElementTagnameCount.byNumBitInOrFrom);
            alToSend.Add(myElementTagnameCount.byNumU8OutOrTo);
            alToSend.Add(myElementTagnameCount.byNumU8InOrFrom);
            alToSend.Add(myElementTagnameCount.byNumU16OutOrTo);
            alToSend.Add(myElementTagnameCount.byNumU16InOrFrom);
            alToSend.Add(myElementTagnameCount.byNumS16OutOrTo);
            alToSend.Add(myElementTagnameCount.byNumS16InOrFrom);
            alToSend.Add(myElementTagnameCount.byNumS32OutOrTo);
            alToSend.Add(myElementTagnameCount.byNumS32InOrFrom);
            alToSend.Add(myElementTagnameCount.byNumFloatOutOrTo);
            alToSend.Add(myElementTagnameCount.byNumFloatInOrFrom);
            // Both branches add twelve words, keeping the message length fixed. A project sends
            // its cumulative bases, in before out. An embedded sub sends its first object numbers,
            // from before to.
            if (!bEmbedded)
            {
                //project, cumulative base of each object type
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iDIBase, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iDOBase, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iU8InBase, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iU8OutBase, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iU16BaseIn, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iU16BaseOut, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iS16BaseIn, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iS16BaseOut, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iS32BaseIn, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iS32BaseOut, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iFloatBaseIn, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myTagCountCumulativeProject.iFloatBaseOut, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
            }
            else
            {
                //embedded subroutine, first object of each type
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectBit, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectBit, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectU8, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectU8, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectU16, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectU16, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectS16, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectS16, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectS32, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectS32, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstFromObjectFloat, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myElementTagnameCount.iFirstToObjectFloat, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
            }
            alPathsToSendOut.Add(alToSend);
        }

        /// <summary>
        /// Sends one message 9 per tag of the form's local software dictionary, skipping temporary
        /// registers. Each message carries the tag number, its name padded to 16 characters and its
        /// type/index/mask bytes. Then come two packed module-digit bytes, a port byte with flag
        /// bits, and a pin byte. I/O tags go out in the first pass and all other tags in the
        /// second.
        /// </summary>
        public void messageTagnames(Form2 tempForm2, SubWithTagKeys tempSWTK, ArrayList alPathsToSendOut,
            int iModuleNumberForRouting)
        {
            var bIsProject = tempForm2.bIsProject;
            // dictSorted is a copy of the tag dictionary rebuilt from the keys in OrderBy order;
            // pass 0 takes the I/O tags from this copy.
            var dictSorted = tempForm2.dictTagsSoftwareLocal.dict
                .OrderBy(entry => entry.Key)
                .ToDictionary(pair => pair.Key, pair => pair.Value);
            //first pass: inputs and outputs in name order, second pass: all other tags
            for (var pass = 0; pass < 2; pass++)
            {
                Dictionary<string, connection> dictPass;
                // Pass 1 walks the original dictionary in its own enumeration order.
                if (pass == 0)
                {
                    dictPass = dictSorted;
                }
                else
                {
                    dictPass = tempForm2.dictTagsSoftwareLocal.dict;
                }
                foreach (var kvp in dictPass)
                {
                    // Temporary registers, such as the ones setTempDictConns adds, never get a
                    // tagname message.
                    if (kvp.Value.dataSource == dataSources.temporary)
                    {
                        continue;
                    }
                    var bIO = kvp.Value.dataSource == dataSources.input ||
                              kvp.Value.dataSource == dataSources.output;
                    // Each tag matches exactly one pass, so it is sent once: I/O tags in pass 0,
                    // the rest in pass 1.
                    if ((pass == 0 && bIO) || (pass == 1 && !bIO))
                    {
                        // Each non-temporary key must also exist in tempSWTK.dict, or the
                        // Dictionary indexer throws KeyNotFoundException.
                        var tagDetails = tempSWTK.dict[kvp.Key];
                        var alToSend = new ArrayList();
                        setupSendHeader(alToSend, false, -1, iModuleNumberForRouting, 0);
                        alToSend.Add((byte) 9); //message id
                        byte msb = 0, lsb = 0;
                        seperateUI16IntoTwoBytes(tagDetails.TagNumber, ref msb, ref lsb);
                        alToSend.Add(msb);
                        alToSend.Add(lsb);
                        //tag name, padded with spaces to 16 characters
                        var tagChars = kvp.Key.ToCharArray();
                        // The name is not truncated, so a tag name of 16 characters or more is
                        // sent in full with no padding, and the message grows with it.
                        for (var k = 0; k < tagChars.Count(); k++)
                        {
                            alToSend.Add((byte) tagChars[k]);
                        }
                        for (var k = tagChars.Count(); k < 16; k++)
                        {
                            alToSend.Add((byte) 32);
                        }
                        // The Element built here carries only the tag's address, which
                        // addTypeIndexMaskSingle uses to find the connection.
                        Solve.addTypeIndexMaskSingle(ref alToSend, new Element {sAddress = kvp.Key},
                            tempForm2.dictTagsSoftwareLocal, tempSWTK.dict, true, 0, true, true, false, bIsProject);
                        // A tag that is not I/O keeps port 31 and pin 255; only inputs and outputs
                        // take their real port and pin.
                        byte byPort = 31;
                        byte byPin = 255;
                        if (bIO)
                        {
                            byPort = (byte) kvp.Value.iPort;
                            byPin = (byte) kvp.Value.iPin;
                        }
                        var sModule = kvp.Value.sModule;
                        // byModule4 is never filled from sModule. It stays 0 unless sModule is
                        // empty, and then all four are set to 255.
                        byte byModule1 = 0, byModule2 = 0, byModule3 = 0, byModule4 = 0;
                        int iDigit1 = 0, iDigit2 = 0, iDigit3 = 0;
                        var moduleChars = sModule.ToCharArray();
                        if (sModule.Length >= 1)
                        {
                            // A character that is not a digit makes TryParse fail and yields 0 for
                            // that position.
                            int.TryParse(moduleChars[0].ToString(), out iDigit1);
                            byModule1 = (byte) iDigit1;
                        }
                        else
                        {
                            // An empty module string sends 0xFF, 0xFF in the two module bytes.
                            byModule1 = 255;
                            byModule2 = 255;
                            byModule3 = 255;
                            byModule4 = 255;
                        }
                        if (sModule.Length >= 2)
                        {
                            int.TryParse(moduleChars[1].ToString(), out iDigit2);
                            byModule2 = (byte) iDigit2;
                        }
                        if (sModule.Length >= 3)
                        {
                            int.TryParse(moduleChars[2].ToString(), out iDigit3);
                            byModule3 = (byte) iDigit3;
                        }
                        // Each byte packs two decimal digits, the first in the high nibble. For
                        // example, module "123" gives 0x12 and then 0x30.
                        alToSend.Add((byte) (byModule1*16 | byModule2));
                        alToSend.Add((byte) (byModule3*16 | byModule4));
                        // The port byte's top bits are flags: 0x80 for remote writable, 0x40 for
                        // any I/O, and 0x20 added for inputs. For example, a writable input on
                        // port 2 sends 0xE2, and a plain output on port 5 sends 0x45.
                        if (kvp.Value.bRemoteWritable)
                        {
                            byPort |= 0x80;
                        }
                        if (kvp.Value.dataSource == dataSources.input)
                        {
                            byPort |= 0x40;
                            byPort |= 0x20;
                        }
                        else if (kvp.Value.dataSource == dataSources.output)
                        {
                            byPort |= 0x40;
                        }
                        alToSend.Add(byPort);
                        alToSend.Add(byPin);
                        alPathsToSendOut.Add(alToSend);
                    }
                }
            }
        }

        //message ids of the subroutine definitions that follow the rungs of a download
        private const byte bySubroutineDataPointersMessage = 0x07;
        private const byte byDefineSubroutineTagsMessage = 0x08;

        //a subroutine starts: the rungs that follow belong to subroutine iSubroutineNumber
        public void MessageSubroutine(int iSubroutineNumber, ArrayList alPathsToSendOut, int iModuleNumberForRouting)
        {
            // Message layout after the header: the writeSubroutine id, then the subroutine number
            // as a word.
            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, iModuleNumberForRouting, 0);
            alToSend.Add((byte) MessageType.writeSubroutine);
            byte msb = 0, lsb = 0;
            seperateUI16IntoTwoBytes((ushort) iSubroutineNumber, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            alPathsToSendOut.Add(alToSend);
        }

        //where the data of a subroutine lives: its first data set, the number of data sets (object
        //instances) and its base among the data of the unit, then its object pointers (timers,
        //counters, ...) that memoryBounds gave it
        public void MessageSubroutineDataPointers(Form2 inputF2, SubWithTagKeys inputSWTK, ref int iDataPointerNumber,
            ref int iSubroutineNumber, ArrayList alPathsToSendOut, int iModuleNumberForRouting, linkedSub inputLinkedSub)
        {
            // Message layout after the header: id 7, subroutine number, first data-pointer number,
            // object instances and iSubDataBase, each as a word. Then comes a one-byte pointer
            // count.
            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, iModuleNumberForRouting, 0);
            alToSend.Add(bySubroutineDataPointersMessage);
            byte msb = 0, lsb = 0;
            seperateUI16IntoTwoBytes((ushort) iSubroutineNumber, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes((ushort) iDataPointerNumber, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes((ushort) inputSWTK.iObjectInstances, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(inputSWTK.iSubDataBase, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            alToSend.Add((byte) inputSWTK.alPointerData.Count);
            // Each pointer adds 5 bytes: its type byte, then the index word and the
            // allocated-count word.
            for (var i = 0; i < inputSWTK.alPointerData.Count; i++)
            {
                var myPointerData = (pointerData) inputSWTK.alPointerData[i];
                alToSend.Add((byte) myPointerData.mytype);
                seperateUI16IntoTwoBytes(myPointerData.iPtrIndex, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
                seperateUI16IntoTwoBytes(myPointerData.iPtrsAllocated, ref msb, ref lsb);
                alToSend.Add(msb);
                alToSend.Add(lsb);
            }
            alPathsToSendOut.Add(alToSend);

            // The counters advance after the message is queued, so the next subroutine continues
            // from here. For example, iDataPointerNumber 10 with 3 instances sends 10 and leaves
            // 13; iSubroutineNumber goes up by one.
            iDataPointerNumber += inputSWTK.iObjectInstances;
            iSubroutineNumber++;
        }

        //the name of a subroutine (20 characters, as readSubDef gives it back), its unit, its tags
        //and the first of its call stack places, one per object instance
        public void DefineSubroutineTags(Form2 inputF2, SubWithTagKeys inputSWTK, int iUnitNumber, ref int iIndexForCallStack,
            ArrayList alPathsToSendOut, int iModuleNumberForRouting)
        {
            // The loop does not break, so if several linked subs of inputSWTK point at inputF2,
            // the last one wins. At least one must match, since myLinkedSub is used right after
            // without a null check.
            linkedSub myLinkedSub = null;
            for (var i = 0; i < inputSWTK.alLinkedSubs.Count; i++)
            {
                if (((linkedSub) inputSWTK.alLinkedSubs[i]).myF2 == inputF2)
                {
                    myLinkedSub = (linkedSub) inputSWTK.alLinkedSubs[i];
                }
            }
            // The call-stack range is stored on the linked sub and the shared index is advanced
            // past it. For example, an index of 5 with 2 instances stores first 5 and count 2, and
            // leaves 7 for the next subroutine.
            myLinkedSub.iCallStackFirst = (ushort) iIndexForCallStack;
            myLinkedSub.iCallStackCount = (ushort) inputSWTK.iObjectInstances;
            iIndexForCallStack += inputSWTK.iObjectInstances;

            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, iModuleNumberForRouting, 0);
            alToSend.Add(byDefineSubroutineTagsMessage);
            byte msb = 0, lsb = 0;
            seperateUI16IntoTwoBytes(myLinkedSub.iSubNumber, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            // The file name, without its directory, is cut or space-padded to exactly 20 bytes.
            // After the header the message is 32 bytes long.
            var nameChars = new FileInfo(inputF2.Text).Name.ToCharArray();
            for (var k = 0; k < 20; k++)
            {
                if (k < nameChars.Length)
                {
                    alToSend.Add((byte) nameChars[k]);
                }
                else
                {
                    alToSend.Add((byte) 32);
                }
            }
            // The unit number is sent as a single byte, so only its low 8 bits reach the message.
            alToSend.Add((byte) iUnitNumber);
            seperateUI16IntoTwoBytes(myLinkedSub.iTagFirstIndex, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(myLinkedSub.iTagCount, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(myLinkedSub.iCallStackFirst, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            seperateUI16IntoTwoBytes(myLinkedSub.iCallStackCount, ref msb, ref lsb);
            alToSend.Add(msb);
            alToSend.Add(lsb);
            alPathsToSendOut.Add(alToSend);
        }

        //the temporary registers (VE_TempI32_n, VE_TempFloat_n, VE_TempUI16_n) that MathOperation
        //gives the steps of a calculation; removeTemporaryAddresses takes them out after a download
        public static void setTempDictConns(ref dictionaryConnections inputDictConns)
        {
            // Adds 18 registers: suffixes 0 to 5 for each of the I32, float and UI16 prefixes.
            // addTempConn leaves any key that already exists unchanged, so calling this again adds
            // nothing.
            for (var i = 0; i < 6; i++)
            {
                addTempConn(inputDictConns, sMathTempI32Prefix + i.ToString(), dataTypes._i32);
                addTempConn(inputDictConns, sMathTempFloatPrefix + i.ToString(), dataTypes._float);
                addTempConn(inputDictConns, sMathTempUI16Prefix + i.ToString(), dataTypes._ui16);
            }
        }

        //for a download each temporary register also needs its program details in the sub's keys
        public static void setTempDictConns(ref dictionaryConnections inputDictConns,
            Dictionary<string, connectionProgramDetails> dictProgramDetails, bool bAddProgramDetails)
        {
            // The temporaries are added first, so the loop below covers them. It also covers every
            // other key already in the dictionary that lacks program details.
            setTempDictConns(ref inputDictConns);
            if (bAddProgramDetails)
            {
                // Missing keys get an empty connectionProgramDetails; existing entries are not
                // replaced.
                foreach (var sKey in inputDictConns.dict.Keys)
                {
                    if (!dictProgramDetails.ContainsKey(sKey))
                    {
                        dictProgramDetails.Add(sKey, new connectionProgramDetails());
                    }
                }
            }
        }

        /// <summary>
        /// Creates a connection with only its data type and the temporary data source set; a key
        /// that is already present is left alone.
        /// </summary>
        private static void addTempConn(dictionaryConnections inputDictConns, string sKey, dataTypes inputType)
        {
            if (!inputDictConns.dict.ContainsKey(sKey))
            {
                var myConn = new connection();
                myConn.dataType = inputType;
                myConn.dataSource = dataSources.temporary;
                inputDictConns.dict.Add(sKey, myConn);
            }
        }

        /// <summary>
        /// On a little-endian host, which BitConverter.GetBytes follows, bytes[1] is the high byte.
        /// So -2 (0xFFFE) gives 0xFF upper and 0xFE lower.
        /// </summary>
        public static void seperateI16IntoTwoBytes(short inputI16, ref byte byteUpper, ref byte byteLower)
        {
            var bytes = new byte[2];
            bytes = BitConverter.GetBytes(inputI16);
            byteUpper = bytes[1];
            byteLower = bytes[0];
        }
        /// <summary>
        /// For example, 0x1234 gives byteUpper 0x12 and byteLower 0x34 on a little-endian host.
        /// </summary>
        public static void seperateUI16IntoTwoBytes(ushort inputUI16, ref byte byteUpper, ref byte byteLower)
        {
            var bytes = new byte[2];
            bytes = BitConverter.GetBytes(inputUI16);
            byteUpper = bytes[1];
            byteLower = bytes[0];
        }
        /// <summary>
        /// The output is not plain big-endian: the low 16-bit word comes first, then the high word,
        /// each high byte first. For 0x11223344 on a little-endian host the four outputs are 0x33,
        /// 0x44, 0x11 and 0x22.
        /// </summary>
        public static void seperateI32IntoFourBytes(int inputI32, ref byte byteUpper, ref byte byteUpperMiddle,
            ref byte byteLowerMiddle, ref byte byteLower)
        {
            var bytes = new byte[4];
            bytes = BitConverter.GetBytes(inputI32);
            byteUpper = bytes[1];
            byteUpperMiddle = bytes[0];
            byteLowerMiddle = bytes[3];
            byteLower = bytes[2];
        }
        /// <summary>
        /// Same byte order as seperateI32IntoFourBytes, for unsigned input.
        /// </summary>
        public static void seperateUI32IntoFourBytes(uint inputUI32, ref byte byteUpper, ref byte byteUpperMiddle,
            ref byte byteLowerMiddle, ref byte byteLower)
        {
            var bytes = new byte[4];
            bytes = BitConverter.GetBytes(inputUI32);
            byteUpper = bytes[1];
            byteUpperMiddle = bytes[0];
            byteLowerMiddle = bytes[3];
            byteLower = bytes[2];
        }
        /// <summary>
        /// The float's IEEE 754 bytes come out in the same order as seperateI32IntoFourBytes: low
        /// word first, each word high byte first.
        /// </summary>
        public static void seperateFloatIntoFourBytes(float inputFloat, ref byte byteUpper, ref byte byteUpperMiddle,
            ref byte byteLowerMiddle, ref byte byteLower)
        {
            var bytes = new byte[4];
            bytes = BitConverter.GetBytes(inputFloat);
            byteUpper = bytes[1];
            byteUpperMiddle = bytes[0];
            byteLowerMiddle = bytes[3];
            byteLower = bytes[2];
        }

        #region Breakpoint

        /// <summary>
        /// Message 0xF4 carries a mode byte and six 4-byte rung slots, so it is 26 bytes after the
        /// header. Only the first six entries of alRungNumbers are used, and each must be a boxed
        /// int for the unboxing cast.
        /// </summary>
        public void messageBreakpoint(BreakpointMessageType inputType, ArrayList alRungNumbers,
            ArrayList alPathsToSendOut, int iModuleNumberForRouting)
        {
            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, iModuleNumberForRouting, 0);
            alToSend.Add((byte) 0xf4);
            // Set and clear send the same mode byte 1; read sends 0.
            switch (inputType)
            {
                case BreakpointMessageType.set:
                case BreakpointMessageType.clear:
                    alToSend.Add((byte) 1);
                    break;
                case BreakpointMessageType.read:
                    alToSend.Add((byte) 0);
                    break;
            }
            // Each slot is two bytes of the rung value in byte2-then-byte1 order, the same order
            // readPortDef uses for ModuleID. After them come two 0xFF bytes.
            for (var i = 0; i < 6; i++)
            {
                var dataMessage = new Solve.dataUnion {ui16 = 0};
                if (alRungNumbers.Count > i)
                {
                    // Rung numbers are sent plus one, so rung 0 goes out as 1 and the value 0xFFFF
                    // can mark an empty slot.
                    dataMessage.i32 = (int) alRungNumbers[i] + 1;
                }
                else
                {
                    // A slot past the end of alRungNumbers is filled with 0xFFFF.
                    dataMessage.ui16 = 0xffff;
                }
                alToSend.Add(dataMessage.byte2);
                alToSend.Add(dataMessage.byte1);
                alToSend.Add((byte) 0xff);
                alToSend.Add((byte) 0xff);
            }
            alPathsToSendOut.Add(alToSend);
        }

        #endregion

        #region MessageSetIPAddress

        // sends the IP Address
        public void MessageSetIPAddress(ArrayList alPathsToSendOut, IPAddress inputIP)
        {
            // Sends command 254, sub-code 1, the four address octets and a one-byte checksum. It
            // is routed to module 0. inputIP must be IPv4, because IPAddress.Address throws for
            // IPv6.
            var alToSend = new ArrayList();
            setupSendHeader(alToSend, false, -1, 0, 0);
            alToSend.Add((byte) 254);
            alToSend.Add((byte) 1);
            //add IP Addess
            byte byte1 = 0, byte2 = 0, byte3 = 0, byte4 = 0;
            seperateI32IntoFourBytes((int) inputIP.Address, ref byte1, ref byte2, ref byte3, ref byte4);

            alToSend.Add(byte2);
            alToSend.Add(byte1);
            alToSend.Add(byte4);
            alToSend.Add(byte3);

            var checksum = (byte) (255 + byte1 + byte2 + byte3 + byte4);

            alToSend.Add(checksum);
            alPathsToSendOut.Add(alToSend);
        }

        #endregion

        #region message

        /// <summary>
        /// Sends inputType with ModuleID 0 and PortNumber 0.
        /// </summary>
        public void message(UDPMessageTypes inputType, ArrayList alPathsToSendOut, int iModuleNumberForRouting)
        {
            //iModuleNumberForRouting is the hardware module number 0 for the controller modulenumber
            //for controller
            message(inputType, alPathsToSendOut, 0, 0, iModuleNumberForRouting);
        }

        /// <summary>
        /// Adds uiPortNumber 0 and forwards to the full overload.
        /// </summary>
        public void message(UDPMessageTypes inputType, ArrayList alPathsToSendOut, ushort ModuleID, byte PortNumber,
            int iModuleNumberForRouting)
        {
            //readPortDefinition, 
            message(inputType, alPathsToSendOut, ModuleID, PortNumber, 0, iModuleNumberForRouting);
        }

        /// <summary>
        /// First picks the command byte from inputType, then appends any sub-code or parameter
        /// bytes that type needs. A type not listed in the first switch is sent with command byte
        /// 0.
        /// </summary>
        public void message(UDPMessageTypes inputType, ArrayList alPathsToSendOut, ushort ModuleID, byte PortNumber,
            ushort uiPortNumber, int iModuleNumberForRouting)
        {
            //readmodule definition
            var alToSend = new ArrayList();

            byte messageId = 0;
            // This header is built with 0 as its third argument, where the other builders here
            // pass -1.
            setupSendHeader(alToSend, false, 0, iModuleNumberForRouting, 0);

            switch (inputType)
            {
                case UDPMessageTypes.setRTC:
                    messageId = 0x91;
                    break;
                case UDPMessageTypes.getRTC:
                    messageId = 0x92;
                    break;
                case UDPMessageTypes.readModuleDefinition:
                    messageId = 0x14;
                    break;
                case UDPMessageTypes.erase:
                    messageId = 0xaa;
                    break;
                case UDPMessageTypes.readModuleGeneralDef:
                    messageId = 0xe0;
                    break;
                // readPortDef writes 0xE1 and the ModuleID word itself, then puts PortNumber into
                // messageId. The shared Add below therefore appends the port number, not a command
                // byte.
                case UDPMessageTypes.readPortDef:
                    messageId = 0xe1;
                    alToSend.Add(messageId); // E1 command

                    var dataMessage = new Solve.dataUnion();
                    dataMessage.ui16 = ModuleID;
                    alToSend.Add(dataMessage.byte2);
                    alToSend.Add(dataMessage.byte1);
                    //port number
                    messageId = PortNumber;
                    break;
                case UDPMessageTypes.start:
                case UDPMessageTypes.stop:
                case UDPMessageTypes.stepIn:
                case UDPMessageTypes.stepOver:
                case UDPMessageTypes.stepOut:
                case UDPMessageTypes.restart:
                    // Start, stop, step and restart share command 0xF1 and are told apart by the
                    // sub-code byte added in the second switch.
                    messageId = 0xf1;
                    if (inputType == UDPMessageTypes.stepIn)
                    {
                        // iSteps is a form field counting step-in requests; no other type changes
                        // it.
                        iSteps++;
                    }
                    break;
                case UDPMessageTypes.runMode:
                case UDPMessageTypes.debugMode:
                    messageId = 0xf0;
                    break;
                case UDPMessageTypes.readStatus:
                    messageId = 0xf3;
                    break;
                case UDPMessageTypes.readCallStack:
                    messageId = 0xf5;
                    break;
                case UDPMessageTypes.activateBootLoader:
                    messageId = 0xf9;
                    break;
                case UDPMessageTypes.eraseMasterCodeMemory:
                    messageId = 0xfa;
                    break;
                case UDPMessageTypes.writeMasterProgramData:
                    messageId = 0xfb;
                    break;
                case UDPMessageTypes.startApplicationProgram:
                    messageId = 0xfc;
                    break;
                case UDPMessageTypes.ReadIPAddress:
                    messageId = 0xfe;
                    break;
            }
            alToSend.Add(messageId);

            // The sub-codes are start 1, stop 2, step in 3, step out 4, step over 5 and restart 6.
            // Command 0xF0 uses 1 for run mode and 2 for debug mode.
            switch (inputType)
            {
                case UDPMessageTypes.readModuleDefinition:
                {
                    // The uiPortNumber word is written in byte2-then-byte1 order of the union.
                    var moduleDefinition = new Solve.dataUnion {ui16 = uiPortNumber};
                    alToSend.Add(moduleDefinition.byte2);
                    alToSend.Add(moduleDefinition.byte1);
                }
                    break;

                case UDPMessageTypes.start:
                    messageId = 1;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.stop:
                    messageId = 2;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.debugMode:
                    messageId = 2;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.runMode:
                    messageId = 1;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.stepIn:
                    messageId = 3;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.stepOut:
                    messageId = 4;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.stepOver:
                    messageId = 5;
                    alToSend.Add(messageId);
                    break;
                case UDPMessageTypes.restart:
                    messageId = 6;
                    alToSend.Add(messageId);
                    break;

                // ReadIPAddress sends the same layout as MessageSetIPAddress after its command
                // byte: the length 2, four 255 octets and a fixed checksum byte 252.
                case UDPMessageTypes.ReadIPAddress:
                    messageId = 2;
                    alToSend.Add(messageId); // length
                    messageId = 255;
                    alToSend.Add(messageId); // msb desired IP
                    messageId = 255;
                    alToSend.Add(messageId); // mid desired IP
                    messageId = 255;
                    alToSend.Add(messageId); // mid desired IP
                    messageId = 255;
                    alToSend.Add(messageId); // lsb desired IP
                    messageId = 252;
                    alToSend.Add(messageId); // calc checksum
                    break;
            }
            alPathsToSendOut.Add(alToSend);
        }

        #endregion

        #region messages stacks

        /// <summary>
        /// Moves built messages into the myMessages queue for typeToAdd. It can insert them as
        /// immediate messages, replace the queue, or append to it. Queuing a program clears the
        /// other four queues. Sending starts only if nothing is in progress and
        /// bPreventSendOneMessage is false.
        /// </summary>
        public void addMessageToStack(MessageCurrentType typeToAdd, ArrayList alToAdd, bool bPreventSendOneMessage,
            bool bInsertAsImmediateMessage)
        {
            //The function adds messages in to the send message stacks
            if (bInsertAsImmediateMessage)
            {
                //This flag puts the messages at the top of the queue, behind those already sent.
                for (var i = 0; i < alToAdd.Count; i++)
                {
                    var inputAl = (ArrayList) alToAdd[i];
                    switch (typeToAdd)
                    {
                        case MessageCurrentType.program:
                            // Inserting at the count of the matching Rec list puts each message
                            // right after that many entries. Messages inserted in a loop therefore
                            // end up in reverse order. This path skips the duplicate check and
                            // never starts sending.
                            myMessages.alProgram.Insert(myMessages.alProgramRec.Count, inputAl);
                            break;
                        case MessageCurrentType.breakpoint:
                            myMessages.alBreakpont.Insert(myMessages.alBreakpontRec.Count, inputAl);
                            break;
                        case MessageCurrentType.run_debug:
                            myMessages.alRunDebug.Insert(myMessages.alRunDebugRec.Count, inputAl);
                            break;
                        case MessageCurrentType.start_stop_reset:
                            myMessages.alStartStopReset.Insert(myMessages.alStartStopResetRec.Count, inputAl);
                            break;
                        case MessageCurrentType.status:
                            myMessages.alStatus.Insert(myMessages.alStatusRec.Count, inputAl);
                            break;
                    }
                }
            }
            else
            {
                // An empty alToAdd leaves every queue untouched and starts no send.
                if (alToAdd.Count > 0)
                {
                    // When the type changes, program and breakpoint queues are replaced outright.
                    // The other three types are appended with duplicate checks.
                    if (myMessages.myCurrentType != typeToAdd) //performance, don't clear out lists if adding same type of message
                    {
                        switch (typeToAdd)
                        {
                            case MessageCurrentType.program:
                                // The queue becomes the caller's ArrayList itself, so it stays the
                                // same object as alToAdd.
                                myMessages.alProgram = alToAdd;
                                break;
                            case MessageCurrentType.breakpoint:
                                myMessages.alBreakpont = alToAdd;
                                break;
                            case MessageCurrentType.run_debug:
                                for (var i = 0; i < alToAdd.Count; i++)
                                {
                                    // Run/debug duplicates are found by comparing bytes with
                                    // checkIfArrayAlreadyOnList.
                                    if (!checkIfArrayAlreadyOnList(myMessages.alRunDebug, (ArrayList) alToAdd[i]))
                                    {
                                        myMessages.alRunDebug.Add((ArrayList) alToAdd[i]);
                                    }
                                }
                                break;
                            case MessageCurrentType.start_stop_reset:
                                for (var i = 0; i < alToAdd.Count; i++)
                                {
                                    // ArrayList.Contains compares lists by reference, so only the
                                    // same list object is skipped here; a different list with
                                    // equal bytes is still added.
                                    if (!myMessages.alStartStopReset.Contains((ArrayList) alToAdd[i]))
                                    {
                                        myMessages.alStartStopReset.Add((ArrayList) alToAdd[i]);
                                    }
                                }
                                break;
                            case MessageCurrentType.status:
                                for (var i = 0; i < alToAdd.Count; i++)
                                {
                                    if (!myMessages.alStatus.Contains((ArrayList) alToAdd[i]))
                                    {
                                        myMessages.alStatus.Add((ArrayList) alToAdd[i]);
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        for (var i = 0; i < alToAdd.Count; i++)
                        {
                            var iCntChkLast = (ArrayList) alToAdd[i];
                            switch (typeToAdd)
                            {
                                case MessageCurrentType.program:
                                    // While the bootloader or calibration window is visible,
                                    // program messages of an already current program type are
                                    // dropped. The break leaves only the switch, so the loop goes
                                    // on to the next message.
                                    if ((myBootloader != null && myBootloader.Visible) ||
                                        (myCalibration != null && myCalibration.Visible))
                                    {
                                        break;
                                    }
                                    if (!checkIfArrayAlreadyOnList(myMessages.alProgram, iCntChkLast))
                                    {
                                        myMessages.alProgram.Add(iCntChkLast);
                                    }
                                    break;
                                case MessageCurrentType.breakpoint:
                                    if (!checkIfArrayAlreadyOnList(myMessages.alBreakpont, iCntChkLast))
                                    {
                                        myMessages.alBreakpont.Add(iCntChkLast);
                                    }
                                    break;
                                case MessageCurrentType.run_debug:
                                    if (!checkIfArrayAlreadyOnList(myMessages.alRunDebug, iCntChkLast))
                                    {
                                        myMessages.alRunDebug.Add(iCntChkLast);
                                    }
                                    break;
                                case MessageCurrentType.start_stop_reset:
                                    if (!checkIfArrayAlreadyOnList(myMessages.alStartStopReset, iCntChkLast))
                                    {
                                        myMessages.alStartStopReset.Add(iCntChkLast);
                                    }
                                    break;
                                case MessageCurrentType.status:
                                    if (!checkIfArrayAlreadyOnList(myMessages.alStatus, iCntChkLast))
                                    {
                                        myMessages.alStatus.Add(iCntChkLast);
                                    }
                                    break;
                            }
                        }
                    }

                    // Queuing a program clears the breakpoint, run/debug, start/stop/reset and
                    // status queues, whichever branch added it.
                    switch (typeToAdd)
                    {
                        case MessageCurrentType.program:
                            myMessages.alBreakpont.Clear();
                            myMessages.alRunDebug.Clear();
                            myMessages.alStartStopReset.Clear();
                            myMessages.alStatus.Clear();
                            break;
                    }

                    // A type of none means no send is in progress, so sendOneDataMessage is called
                    // to start one.
                    if (myMessages.myCurrentType == MessageCurrentType.none)
                    {
                        if (!bPreventSendOneMessage)
                        {
                            sendOneDataMessage();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when any queued message has the same length and the same bytes as
        /// alNewMessage. Every element of both lists must be a boxed byte, or the unboxing casts
        /// throw.
        /// </summary>
        public bool checkIfArrayAlreadyOnList(ArrayList alMessagesAlreadyOnStack, ArrayList alNewMessage)
        {
            var bAlreadyThere = false;
            for (var y = 0; y < alMessagesAlreadyOnStack.Count; y++)
            {
                var alCompare = (ArrayList) alMessagesAlreadyOnStack[y];
                // The match flag is set only when the last byte compares equal. An empty new
                // message therefore never counts as a duplicate, even against another empty one.
                if (alCompare.Count == alNewMessage.Count)
                {
                    for (var z = 0; z < alCompare.Count; z++)
                    {
                        if ((byte) alCompare[z] != (byte) alNewMessage[z])
                        {
                            break;
                        }
                        if (z == alCompare.Count - 1)
                        {
                            bAlreadyThere = true;
                        }
                    }
                }

                if (bAlreadyThere)
                {
                    break;
                }
            }
            return bAlreadyThere;
        }

        #endregion
    }
}

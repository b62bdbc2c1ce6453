using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Windows.Input;
using System.Windows;


namespace Renrorio
{
    public class remoteAddressConnection
    {
        public Element localElement = new Element();
        public Element remoteElement = new Element();
        public Element remoteFailBit = new Element();

        public static remoteAddressConnection transferDataOnly(remoteAddressConnection input)
        {
            remoteAddressConnection output = new remoteAddressConnection();

            output.localElement = Element.transferDataOnly(input.localElement);
            output.remoteElement = Element.transferDataOnly(input.remoteElement);
            output.remoteFailBit = Element.transferDataOnly(input.remoteFailBit);

            return output;
        }
    }

    public class ModuleGeneralDef
    {
        public string ModuleName = "";
        public ushort ModuleId;
        public byte Ports;
        public System.Collections.ArrayList alPorts = new System.Collections.ArrayList();
        public ushort SoftwareVersion;
        public ushort MaxCode;
        public ushort MaxBlock; 
        public ushort MaxTags; 
        public ushort MaxGlobalBits; 
        public ushort MaxGlobalU8s; 
        public ushort MaxGlobalU16s; 
        public ushort MaxGlobalS16s; 
        public ushort MaxGlobalS32s; 
        public ushort MaxGlobalFloats; 
        public ushort MaxSubs;
        public ushort MaxSubLevels;
        public ushort MaxSubDataBlocks;
        public ushort MaxSubDataSize;
        public ushort MaxTimers;
        public ushort MaxFilters;
        public ushort MaxRamps;
        public ushort MaxPIDs;
    }

    public class SubAdd
    {
        public string sDestination = "";
        public bool bNewSub = false;
        public bool bNewDataSet = true;
        public Form2.ProjectType myType = Form2.ProjectType.Object;
        public System.IO.FileInfo fileExistingDataSet = null;
        public System.IO.FileInfo fileExistingSub = null;
        public System.Collections.ArrayList alLinkedSubs = new System.Collections.ArrayList();
        public System.Collections.ArrayList alMissingSubs = new System.Collections.ArrayList();
        public bool bAddSub = false;
    }

    public class RuntimeInfo
    {
        public int iLeafHover = -1;
        public int iLeafSelected = -1;
        public int iDebugRunningObjectHover = -1;
        public System.Collections.ArrayList alAttachedESubs = new System.Collections.ArrayList();
        public System.Collections.ArrayList alAttachedLeafs = new System.Collections.ArrayList();

        public SubWithTagKeys getSWTKFromLeafIndex(Form2 inF2, int iLeafIndex)
        {
            foreach (KeyValuePair<string, ESub> kvp in inF2.myParentForm.dictESubs)
            {
                ESub myESub = kvp.Value;

                for (int i = 0; i < myESub.alConnectedLeafIndexes.Count; i++)
                {
                    int myLeafIndex = (int)myESub.alConnectedLeafIndexes[i];

                    if (iLeafIndex == myLeafIndex)
                    {
                        for (int k = 0; k < myESub.alSWTKs.Count; k++)
                        {
                            SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[k];

                            for (int m = 0; m < mySWTK.alLinkedSubs.Count; m++)
                            {
                                linkedSub mylink = (linkedSub)mySWTK.alLinkedSubs[m];

                                if (string.Compare(mylink.myF2.Text, inF2.Text) == 0)
                                {
                                    return mySWTK;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        public SubWithTagKeys getSWTKFromESub(Form2 inF2, string sESub)
        {

            ESub myESub = (ESub)inF2.myParentForm.dictESubs[sESub];

            for (int i = 0; i < myESub.alSWTKs.Count; i++)
            {
                SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[i];

                for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                {
                    linkedSub myCl = (linkedSub)mySWTK.alLinkedSubs[k];

                    if (string.Compare(myCl.myF2.Text, inF2.Text) == 0)
                    {
                        return mySWTK;
                    }
                }

            }
            return null;
        }

        public SubWithTagKeys getSelectedSWTK(Form2 inF2)
        {
            if (iLeafSelected == -1 && inF2.myRuntimeInfo.alAttachedLeafs.Count > 0)
            {
                iLeafSelected = (int)inF2.myRuntimeInfo.alAttachedLeafs[0];
            }

            foreach (KeyValuePair<string, ESub> kvp in inF2.myParentForm.dictESubs)
            {
                ESub myESub = kvp.Value;

                Boolean bIsThisOurESub = false;

                for (int i = 0; i < myESub.alConnectedLeafIndexes.Count; i++)
                {
                    int myLeafIndex = (int)myESub.alConnectedLeafIndexes[i];

                    if (iLeafSelected == myLeafIndex)
                    {
                        bIsThisOurESub = true;
                        break;
                    }
                }

                if (bIsThisOurESub)
                {
                    for (int k = 0; k < myESub.alSWTKs.Count; k++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[k];

                        for (int m = 0; m < mySWTK.alLinkedSubs.Count; m++)
                        {
                            linkedSub mylink = (linkedSub)mySWTK.alLinkedSubs[m];

                            if (string.Compare(mylink.myF2.Text, inF2.Text) == 0)
                            {
                                return mySWTK;
                            }
                        }
                    }
                }
            }
            return null;
        }

        // for setting initial objects
        public static void updateAttachedESubsAndLeafs(Boolean bAssignInitialObject, Form1 inF1)
        {
            for (int i = 0; i < inF1.alLadders.Count; i++)
            {
                Form2 myF2 = (Form2)inF1.alLadders[i];

                myF2.myRuntimeInfo.alAttachedESubs.Clear();
                myF2.myRuntimeInfo.alAttachedLeafs.Clear();

                foreach (KeyValuePair<string, ESub> kvp in inF1.dictESubs)
                {
                    ESub myESub = kvp.Value;

                    for (int j = 0; j < myESub.alSWTKs.Count; j++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[j];

                        for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                        {
                            linkedSub myCl = (linkedSub)mySWTK.alLinkedSubs[k];

                            if (string.Compare(myCl.myF2.Text, myF2.Text) == 0)
                            {
                                myF2.myRuntimeInfo.alAttachedESubs.Add(kvp.Key); // add to the eSub list that should be incrememnted

                                // add lead indexes attached to this sub into the list that will be used to check if out of range
                                for (int m = 0; m < myESub.alConnectedLeafIndexes.Count; m++)
                                {
                                    int iLeafIndex = (int)myESub.alConnectedLeafIndexes[m];

                                    if (!myF2.myRuntimeInfo.alAttachedLeafs.Contains(iLeafIndex))
                                    {
                                        myF2.myRuntimeInfo.alAttachedLeafs.Add(iLeafIndex);
                                    }
                                }

                                if (bAssignInitialObject)
                                {
                                    if (myF2.bIsProject)
                                    {
                                        mySWTK.iDebugRunningObject = 0; // assign it the project
                                    }
                                    else
                                    {
                                        mySWTK.iDebugRunningObject = 1; // assign it the first object added into the project
                                    }
                                }
                            }
                        }
                        if (mySWTK.iObjectInstances == -1) { mySWTK.iObjectInstances = 1; }
                    }
                }
                myF2.myRuntimeInfo.alAttachedLeafs.Sort();
            }
        }
    }

    public class configureInputsData
    {
        public System.Collections.ArrayList alElements = new System.Collections.ArrayList();

        public void updateTagName(string sFrom, string sTo)
        {
            for (int i = 0; i < alElements.Count; i++)
            {
                Element.ElementTagNameChange((Element)alElements[i], sFrom, sTo);
            }
        }

        public static void addElements(configureInputsData mySpecific, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            for (int i = 0; i < mySpecific.alElements.Count; i++)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)mySpecific.alElements[i], inputDictConns);
            }
        }
    }
}

using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    public class DrumData
    {
        //runtime varibles
        public bool bContinuousMode=false;		//drum loops forever	[FALSE ]

        public void updateTagName(String sFrom, String sTo)
        {
            Element.ElementTagNameChange(eKeyTimerValue, sFrom, sTo);
            Element.ElementTagNameChange(eKeyCurrentStep, sFrom, sTo);
            Element.ElementTagNameChange(eKeyCompletionBit, sFrom, sTo);
            Element.ElementTagNameChange(eKeyLoopCount, sFrom, sTo);

            for (int x = 0; x < alElementInputs.Count; x++)
                Element.ElementTagNameChange((Element)alElementInputs[x], sFrom, sTo);

            //new per event & time checkbox change, 4-20-15
            for (int x = 0; x < alBoolIsEventNotTime.Count; x++)
            {
                Element eEventElement = alBoolIsEventNotTime[x] as Element;
                if (eEventElement != null)
                    Element.ElementTagNameChange(eEventElement, sFrom, sTo);
            }

            for (int x = 0; x < alElementOutputs.Count; x++)
                Element.ElementTagNameChange((Element)alElementOutputs[x], sFrom, sTo);
        }

        //once this struct has been built, requires initialization so there is a non-null variable
        public static void initializeDrumData(DrumData inputDrumData)
        {
            //16 rows
            for (int i = 0; i < 16; i++)
            {
                //16 columns, set to false, 16 RUNG table
                ArrayList alColTemp = new ArrayList();
                for (int j = 0; j < 16; j++)
                    alColTemp.Add(false);

                inputDrumData.alRows.Add(alColTemp);

                inputDrumData.alElementInputs.Add(new Element());
                inputDrumData.alElementOutputs.Add(new Element());
                inputDrumData.alRowsValid.Add(false);
                inputDrumData.alColumnsValid.Add(false);
                inputDrumData.alBoolIsEventNotTime.Add(true);					 //NEW on 4-20-15
            }
        }

        //handling the Drum cell element's tagnames in the compiler
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            DrumData temp = (DrumData)inputCell.specific;
            //input
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyTimerValue, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyCurrentStep, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyCompletionBit, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyLoopCount, inputDictConns);

            for (int i = 0; i < temp.alElementInputs.Count; i++)
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)temp.alElementInputs[i], inputDictConns);

            for (int i = 0; i < temp.alElementOutputs.Count; i++)
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)temp.alElementOutputs[i], inputDictConns);
        }

        //validtype

        public static ValidTypes getVTLoopCount()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowUI16 = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.registers;
            return tempVT;
        }
        public static ValidTypes getVTCurrentStep()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowUI16 = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.registers;
            return tempVT;
        }
        public static ValidTypes getVTCompletionBit()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowBit = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return tempVT;
        }
        public static ValidTypes getVTTimerValue()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowI32 = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.registers;
            return tempVT;
        }

        //these last 3 line up in the drawing program's table [ continuous/timer, inputs, outputs]
        public static ValidTypes getVTDrumDurationEvent()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowBit = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.all;
            return tempVT;
        }
        public static ValidTypes getVTDrumDurationTimer()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowUI8 = true;
            tempVT.allowUI16 = true;
            tempVT.allowI16 = true;
            tempVT.allowI32 = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.all;
            return tempVT;
        }
        public static ValidTypes getVTDrumOutput()
        {
            ValidTypes tempVT = new ValidTypes();
            tempVT.allowBit = true;
            tempVT.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return tempVT;
        }

        //saved data created in InitializeDrum except for table
        // sources for inputs, PLC variable or time when using time duation
        public ArrayList alElementInputs = new ArrayList();		//element[timer value or timer duration tagname
        // for each step on left hand side of drum
        public ArrayList alBoolIsEventNotTime = new ArrayList();   //left table for time or event duration

        public Element eKeyTimerValue = new Element();		//Derived from Timer Cell in target drum [elements] [overall drum time control]
        public Element eKeyCurrentStep = new Element();		//user variables for current step [register]
        public Element eKeyCompletionBit = new Element();		//end of drum step [bit]
        public Element eKeyLoopCount = new Element();			//loop counter

        public Element eKeyAutoLastStep = new Element();		//not initialized, internally generated
        public Element eKeyAutoCurrentOutputPattern = new Element();

        //column valid [tells the compiler which elements to consider while creating ladder logic]
        //currently no support for input selection, like the Control Output element
        public ArrayList alElementOutputs = new ArrayList();	//source for outputs correlating to target drum outputs
        public ArrayList alRows = new ArrayList();				//row is declared as array list [complicated]
        public ArrayList alRowsValid = new ArrayList();
        public ArrayList alColumnsValid = new ArrayList();
        public Units.TimeUnits timeUnit = Units.TimeUnits.ms;		//time base
    }

    //object location
    class Location
    {
        public int iRow = 1;
        public int iColumn = 1;
        public int iRung = 1;
    }
}

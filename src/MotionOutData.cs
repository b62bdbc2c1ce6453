/*
 * Describes one stepper motor output: Element slots for its pins, position, target, acceleration,
 * soft start and transition capture, plus motor number and trigger flags. The static getVT methods
 * each build a new ValidTypes filter that states which data types and categories a slot may
 * accept. addElements takes a cell whose specific object is a MotionOutData, reads the step and
 * direction pin addresses from the connection dictionary, and appends the needed elements to a
 * shared list while skipping duplicates.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace Renrorio
{
    public class MotionOutData
    {
        /// <summary>
        /// A move target may only be a signed 32-bit value, from any data category.
        /// </summary>
        public static ValidTypes getVTMoveTo()
        {
            return new ValidTypes { allowI32 = true, allowedDataCategories = ValidTypes.dataCategories.all };
        }
        public static ValidTypes getVTWritableBit()
        {
            return new ValidTypes { allowBit = true, allowedDataCategories = ValidTypes.dataCategories.writeable };
        }
        /// <summary>
        /// Unlike getVTWritableBit, this bit may come from inputs or registers.
        /// </summary>
        public static ValidTypes getVTDigitalInput()
        {
            return new ValidTypes { allowBit = true, allowedDataCategories = ValidTypes.dataCategories.inputsAndRegisters };
        }
        public static ValidTypes getVTCurrentLocation()
        {
            return new ValidTypes { allowI32 = true, allowedDataCategories = ValidTypes.dataCategories.writeable };
        }
        /// <summary>
        /// Acceleration and soft start accept signed 32-bit, unsigned 16-bit or signed 16-bit
        /// values from any category.
        /// </summary>
        public static ValidTypes getVTAccelAndSoftStart()
        {
            ValidTypes v = new ValidTypes();

            v.allowI32 = true;
            v.allowI32 = true;
            v.allowUI16 = true;
            v.allowI16 = true;
            v.allowI32 = true;
            v.allowedDataCategories = ValidTypes.dataCategories.all;
            return v;
        }

        public Element eStepperOutPin = new Element();
        public Element eDirection = new Element();
        public Element eStepperLocation = new Element();
        public Element eMoveTo = new Element();
        public Element eAcceleration = new Element();
        public Element eSoftStart = new Element();
        public Element eTransitionDigitalInput = new Element();
        public Element eTransitionLocation = new Element();
        public Element eTransitionDetectedBit = new Element();

        public int iMotorNumber = 1;
        public bool bStart = true;
        public bool bRisingEdgeTrigger = true;
        /// <summary>
        /// When set, addElements also adds the three transition elements.
        /// </summary>
        public bool bStoreLocationOfTransition;


        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            // The cast throws if the cell's specific object is not a MotionOutData.
            MotionOutData myMOD = (MotionOutData)inputCell.specific;
            bool bStepperOutPinReceived = false;
            bool bDirectionPinReceived = false;

            // If several connections have the same pin type, each overwrites the address, so the
            // last one enumerated wins.
            foreach (KeyValuePair<string, connection> kvp in inputDictConns.dict)
            {
                if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut)
                {
                    myMOD.eStepperOutPin.dtAddress = dataTypes._bit;
                    myMOD.eStepperOutPin.sAddress = kvp.Key;
                    bStepperOutPinReceived = true;
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection)
                {
                    myMOD.eDirection.dtAddress = dataTypes._bit;
                    myMOD.eDirection.sAddress = kvp.Key;
                    bDirectionPinReceived = true;
                }
            }

            // The flags keep a pin element out of the list when no connection supplied its
            // address.
            if (bStepperOutPinReceived)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eStepperOutPin, inputDictConns);
            }
            if (bDirectionPinReceived)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eDirection, inputDictConns);
            }
            if (myMOD.bStoreLocationOfTransition)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eTransitionDigitalInput, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eTransitionLocation, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eTransitionDetectedBit, inputDictConns);
            }

            // The stepper location is added whatever the flags are, after any pins and transition
            // elements.
            Element.addElementToListIfNotADuplicate(ref alInput, myMOD.eStepperLocation, inputDictConns);

        }
    }

}

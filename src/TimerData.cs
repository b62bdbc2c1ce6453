/*
 * Stores the settings of one timer or clock cell and supplies its element list and operand rules.
 * A cell's specific object is a TimerData, and addElements reads myType to pick what the cell
 * contributes: the single eKeyTimer for Timer, or the seven date and time elements for Clock. The
 * static string converters turn stored names back into the enums. The getVT methods build
 * ValidTypes rules for the clock and timer operands.
 */
using System;
using System.Windows.Forms;

namespace Renrorio
{
    public class TimerData
    {
        /// <summary>
        /// Element used when myType is Timer; it is the only element updateTagName renames.
        /// </summary>
        public Element eKeyTimer = new Element();

        /// <summary>
        /// These seven elements are used only when myType is Clock, and addElements adds them in
        /// this order.
        /// </summary>
        public Element eYear = new Element();
        public Element eMonth = new Element();
        public Element eDay = new Element();
        public Element eHour = new Element();
        public Element eMinute = new Element();
        public Element eSecond = new Element();
        public Element eDayOfWeek = new Element();

        public enum Type { Timer = 1, Clock = 2 };
        public Type myType = Type.Timer;

        public enum TimerCommand { Start = 1, Pause = 2, Reset = 3 };
        /// <summary>
        /// This field has no initializer, so it starts at 0, which is not a named command until it
        /// is assigned.
        /// </summary>
        public TimerCommand myTimerCommand;

        public enum ReadOrSet { Read = 1, Set = 2 };
        public ReadOrSet myReadOrSet = ReadOrSet.Read;



        /// <summary>
        /// Matching is exact and case-sensitive; any other text, including null, gives Set, whereas
        /// a new TimerData starts as Read.
        /// </summary>
        public static ReadOrSet StringToReadOrSet(string input)
        {
            switch (input)
            {
                case "Read": return ReadOrSet.Read;
                case "Set": return ReadOrSet.Set;
            }
            return ReadOrSet.Set;
        }

        public static Type StringToType(string input)
        {
            switch (input)
            {
                case "Timer": return Type.Timer;
                case "Clock": return Type.Clock;
            }
            // Unknown text falls back to Timer, the same as the field default.
            return Type.Timer;
        }

        public static TimerCommand StringToTimerCommand(string input)
        {
            switch (input)
            {
                case "Start": return TimerCommand.Start;
                case "Pause": return TimerCommand.Pause;
                case "Reset": return TimerCommand.Reset;
            }
            // Unknown text, such as "start" in lower case, falls back to Start.
            return TimerCommand.Start;
        }

        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eKeyTimer, sFrom, sTo);
        }

        public static void addElements(cell inputCell, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            // The cell's specific object must be a TimerData, or the cast throws.
            TimerData td = (TimerData)inputCell.specific;
            if (td.myType == Type.Timer)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, td.eKeyTimer, inputDictConns);
            }
            else
            {
                Element.addElementToListIfNotADuplicate(ref alInput, td.eYear, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eMonth, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eDay, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eHour, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eMinute, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eSecond, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, td.eDayOfWeek, inputDictConns);
            }
        }

        public static ValidTypes getVTClockSet()
        {
            ValidTypes v = new ValidTypes();
            v.arraySetting = ValidTypes.arrayOptions.notAllowed;
            v.allowPassedByRef = true;
            v.allowUI8 = true;
            v.allowedDataCategories = ValidTypes.dataCategories.all;
            return v;
        }

        public static ValidTypes getVTClockRead()
        {
            ValidTypes v = new ValidTypes();
            v.arraySetting = ValidTypes.arrayOptions.notAllowed;
            v.allowPassedByRef = true;
            v.allowUI8 = true;
            // This differs from getVTClockSet only in limiting operands to writeable data instead
            // of all categories.
            v.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return v;
        }

        public static ValidTypes getVTTimerValue()
        {
            ValidTypes v = new ValidTypes();
            v.allowPassedByRef = false;
            v.allowI32 = true;
            // Timer values take 32-bit integers held in registers, passed by value.
            v.allowedDataCategories = ValidTypes.dataCategories.registers;
            return v;
        }
    }
}

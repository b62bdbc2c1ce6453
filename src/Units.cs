using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;												//smooth line caps

namespace Renrorio
{
    public class Units
    {
        //unit types for outputs relating to outputs
        public enum TimeUnits { none = 1, ms = 2, sec = 3, min = 4, hr = 5, day = 6, perSec, };

        //Converts different time units into ms.  Factors in the SW version because GT2S v22 and before have CountUp/Down timers
        // ticking away every 100 MSEC instead of every 1 MSEC, which is the norm, so they need a factor of 0.1 applied.
        public static double getUnitToMs(TimeUnits inputTimeUnit, Form2 inputForm2)
        {
            int iLeafIndex = inputForm2.myRuntimeInfo.iLeafSelected;

            //get the IO size [ GT1, GT2, GT2S ] & SW version [22, 30 ]
            Leaf inputLeaf = (Leaf)inputForm2.myParentForm.alLeafs[iLeafIndex];

            double dFactor = 1;
            
            if (inputLeaf.ioButton.SWver < 23) dFactor = 0.1;

            switch (inputTimeUnit)
            {
                case TimeUnits.none: return 1;
                case TimeUnits.ms: return (1 * dFactor);
                case TimeUnits.sec: return (1000 * dFactor);
                case TimeUnits.min: return (1000 * dFactor * 60);
                case TimeUnits.hr: return (1000 * dFactor * 60 * 60);
                case TimeUnits.day: return (1000 * dFactor * 60 * 60 * 24);
                default: return -1;
            }
        }
        //Converts different time units into ms.  Note that there is no factor applied in this overload due lack of info on unit
        public static double getUnitToMs(TimeUnits inputTimeUnit)
        {
            switch (inputTimeUnit)
            {
                case TimeUnits.none: return 1;
                case TimeUnits.ms: return (1 * 1);
                case TimeUnits.sec: return (1000 * 1);
                case TimeUnits.min: return (1000 * 1 * 60);
                case TimeUnits.hr: return (1000 * 1 * 60 * 60);
                case TimeUnits.day: return (1000 * 1 * 60 * 60 * 24);
                default: return -1;
            }
        }

        //inverse of the below method, TimeUnits --> string
        public static string getTimeUnitsAsString(TimeUnits inputUnit)
        {
            switch (inputUnit)
            {
                case TimeUnits.ms: return "ms";
                case TimeUnits.sec: return "sec";
                case TimeUnits.min: return "min";
                case TimeUnits.hr: return "hr";
                case TimeUnits.day: return "day";
                default: return "";
            }
        }
        //loosely inverse of the below method,string --> TimeUnits
        //used to interpret the string that is read from the XML save file
        public static TimeUnits getTimerUnits(string sInput)
        {
            switch (sInput)
            {
                case "ms": return TimeUnits.ms;
                case "sec": return TimeUnits.sec;
                case "min": return TimeUnits.min;
                case "hr": return TimeUnits.hr;
                case "day": return TimeUnits.day;
                default: return (TimeUnits)0;
            }
        }

        //return a string form of the time units [used in cell functions where a time unit is required as input for an equation]
        public static string getTimerString(TimeUnits inputTimeUnit)
        {
            switch (inputTimeUnit)
            {
                case TimeUnits.day: return "day";
                case TimeUnits.hr: return "hr";
                case TimeUnits.min: return "min";
                case TimeUnits.ms: return "ms";
                case TimeUnits.sec: return "sec";
                default: return "";
            }
        }

        //from sec, min, hr, day  --->  returns sec, min, hr, day, ms[on ms input]
        public static TimeUnits transferTimeUnitsOnly(TimeUnits inputUnit)
        {
            switch (inputUnit)
            {
                case TimeUnits.ms: return TimeUnits.ms;
                case TimeUnits.sec: return TimeUnits.sec;
                case TimeUnits.min: return TimeUnits.min;
                case TimeUnits.hr: return TimeUnits.hr;
                case TimeUnits.day: return TimeUnits.day;
                default: return TimeUnits.sec;
            }
        }
    }
}

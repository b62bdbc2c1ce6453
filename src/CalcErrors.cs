/*
 * Holds the counters and flags that the calculator's expression check fills in as it goes. A fresh
 * instance starts with no error and no values seen.
 */
namespace Renrorio
{
    // parse state of the calculator's expression, filled while it is checked
    public class CalcErrors
    {
        public enum mathTypes
        {
            /// <summary>
            /// Numbering starts at 1, so the enum's default value of 0 matches none of these three
            /// members.
            /// </summary>
            unassigned = 1,
            val,
            op
        }

        public ValidTypes.myErrors myError = ValidTypes.myErrors.noError;
        public string sArrayThatMustBeIndexed = "";

        public bool bAtLeastOneValExists = false;
        public bool bParenCountOK = false;
        public bool bParenCountWentNegative = false;
        public int iParenMatchCount = 0;
        public int iValCountSinceOperator = 0;
        public int iOperatorCountSinceVal = 0;
        public int iInARowErrorStarts = -1;

        public mathTypes mtFirst = mathTypes.unassigned;
        public mathTypes mtLast = mathTypes.unassigned;
    }
}

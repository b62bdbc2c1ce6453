/*
 * Holds search settings as public fields, a comparison kind and a first-match-only flag, with no
 * methods.
 */
namespace Renrorio
{
    public class SearchData
    {
        public string sKeyAddress1 = "";
        public string sKeyAddress2 = "";
        public string sKeyComparison = "";
        public string sKeyFoundValue = "";
        public string sKeyFoundBit = "";

        public enum compareTypes
        {
            /// <summary>
            /// Values start at 1, so an unassigned myType is 0 and matches no named member.
            /// </summary>
            none = 1,
            less = 2,
            greater = 3,
            lessEqual = 4,
            greaterEqual = 5,
            equal = 6,
            notEqual = 7
        }

        public compareTypes myType;
        public bool bSearchFirstOnly = false;

    }
}

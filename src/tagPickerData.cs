/*
 * Holds the state of a tag picker: an address and an optional index, each with its own type,
 * source and error.
 */
namespace Renrorio
{
    public class tagPickerData
    {
        public string sAddress = "";
        public bool bContainsBrackets;
        public dataTypes dtAddress;
        public dataSources dsAddress;
        public ValidTypes vtElement = new ValidTypes();
        /// <summary>
        /// Both error fields start at noError until a check sets them.
        /// </summary>
        public ValidTypes.myErrors errorAddress = ValidTypes.myErrors.noError;
        public string sIndex = "";
        public dataTypes dtIndex;
        public dataSources dsIndex;
        public ValidTypes.myErrors errorIndex = ValidTypes.myErrors.noError;
        public bool bWholeArray;
    }
}

/*
 * Defines the runtime error kinds, gives each a readable message, and pairs one error kind with a
 * CallStackItem in each runtimeError instance.
 */
using System;

namespace Renrorio
{
    class runtimeError
    {
        public enum runtimeErrors
        {
            /// <summary>
            /// OVERFLOW is set to 1, so later members count up from 2 and the default value 0
            /// matches no named error.
            /// </summary>
            OVERFLOW = 1,
            UNDERFLOW,
            DIVIDE_BY_0,
            RANGE_ERROR,
            INDEX_ERROR,
            PBR_INDEX_ERROR,
            RESOURCE_OFLOW,
	        ExcessiveLogicProcessingTime
        }
        /// <summary>
        /// Maps an error kind to its message; 0 or any other value outside the named members falls
        /// to the default branch and yields an empty string.
        /// </summary>
        public static string getRuntimeErrorsText(runtimeErrors inputError)
        {
            switch (inputError)
            {
                case runtimeErrors.OVERFLOW:
                    return "Overflow";
                case runtimeErrors.UNDERFLOW:
                    return "Underflow";
                case runtimeErrors.DIVIDE_BY_0:
                    return "Divide by 0";
                case runtimeErrors.RANGE_ERROR:
                    return "Outside range of data type";
                case runtimeErrors.INDEX_ERROR:
                    return "Index greater than array size";
                case runtimeErrors.PBR_INDEX_ERROR:
                    return "Pass-by-reference Index error";
                case runtimeErrors.RESOURCE_OFLOW:
                    return "Attempt to use more resources than available";
		        case runtimeErrors.ExcessiveLogicProcessingTime:
                    return "Excessive Processing Time";
                default:
                    return "";

            }
        }
        public runtimeErrors myError;
        /// <summary>
        /// Each instance starts with its own new CallStackItem, so this field is not null after
        /// construction.
        /// </summary>
        public CallStackItem myCallStackItem = new CallStackItem();
    }
}

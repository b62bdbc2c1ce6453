/*
 * Turns a token list held in a CalcData into a series of single binary operations. The static
 * helpers prepare the list: they copy it, drop blank tokens, strip redundant parentheses and fold
 * array index tokens into the array's element. Each call to getNextOperation takes one operator
 * from the first innermost parenthesized group, removes it and its operands, and puts a temporary
 * register element in their place, so repeated calls shorten the list until the last step writes
 * to eStoreIn. Temporaries are claimed and released through the bUsedInCell flag of connections in
 * the shared dictionaryConnections, in pools of six per data type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Renrorio
{
    /// <summary>
    /// One binary step: the operator is in myOperation, the operands are in eConn1 and eConn2, and
    /// eConnResult is where the value goes; eConn1 stays a blank Element when the operator has no
    /// token to its left.
    /// </summary>
    class MathOperation
    {
        #region overhead

        public enum operation { plus = 1, minus = 2, multiply = 3, divide = 4, and = 5 ,or = 6 ,xor = 7 , compliment = 8 };
        public operation myOperation;

        public Element eConn1 = new Element();
        public Element eConn2 = new Element();
        public Element eConnResult = new Element();

        #endregion
        /// <summary>
        /// Builds a new CalcData holding Element.transferDataOnly copies of eStoreIn and of each
        /// token, in the same order, and leaves the source list untouched.
        /// </summary>
        public static CalcData calcDataTransferDataOnlyAndEleminateBlanks(CalcData myCalcData)
        {
            CalcData tmpCalcData = new CalcData();
            tmpCalcData.eStoreIn = Element.transferDataOnly(myCalcData.eStoreIn);
            for (int i = 0; i < myCalcData.alElementMath.Count; i++)
            {
                Element tmpAddTo = new Element();
                Element tmpElement = (Element)myCalcData.alElementMath[i];
                
                tmpAddTo = Element.transferDataOnly(tmpElement);
                tmpCalcData.alElementMath.Add(tmpAddTo);
            }
            return tmpCalcData;
        }
        /// <summary>
        /// Removes, in place, every token whose text from Element.getText is empty or a single
        /// space.
        /// </summary>
        public static void removeBlanks(CalcData myCalcData, dictionaryConnections inputDictConns)
        {
            for (int i = 0; i < myCalcData.alElementMath.Count; i++)
            {
                string sMathAddress1 = Element.getText((Element)myCalcData.alElementMath[i], true, inputDictConns);
                if (string.Compare(sMathAddress1, "") == 0)
                {
                    myCalcData.alElementMath.RemoveAt(i);
                    // Step back so the token that shifted into slot i after RemoveAt is also
                    // checked; without this, the second of two adjacent blanks would be skipped.
                    i--;
                }
                if (string.Compare(sMathAddress1, " ") == 0)
                {
                    myCalcData.alElementMath.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Strips empty pairs "( )" and parentheses around a single token, in place. For example,
        /// "( ( a ) )" becomes "( a )" on the first pass and "a" on the second.
        /// </summary>
        public static void removeExcessParens(CalcData myCalcData, dictionaryConnections inputDictConns)
        {
            int iPreviousCount = -1;
            // Passes repeat until one removes nothing, because removing an inner pair can expose
            // an outer pair.
            while (iPreviousCount != myCalcData.alElementMath.Count)
            {
                iPreviousCount = myCalcData.alElementMath.Count;
                // Each i needs a neighbour on both sides, so lists with fewer than three tokens
                // are left as they are.
                for (int i = 1; i < myCalcData.alElementMath.Count-1 ; i++)
                {
                    string sMathAddress1 = Element.getText((Element)myCalcData.alElementMath[i-1], true, inputDictConns);
                    string sMathAddress2 = Element.getText((Element)myCalcData.alElementMath[i], true, inputDictConns);
                    string sMathAddress3 = Element.getText((Element)myCalcData.alElementMath[i+1], true, inputDictConns);
                    if (string.Compare(sMathAddress1, "(") == 0 && string.Compare(sMathAddress2, ")") == 0)
                    {
                        // The higher index is removed first so that the lower index still points
                        // at the same token.
                        myCalcData.alElementMath.RemoveAt(i);
                        myCalcData.alElementMath.RemoveAt(i - 1);
                    }
                    else if (string.Compare(sMathAddress1, "(") == 0 && string.Compare(sMathAddress3, ")") == 0)
                    {
                        myCalcData.alElementMath.RemoveAt(i + 1);
                        myCalcData.alElementMath.RemoveAt(i - 1);
                    }
                }
            }
        }
        /// <summary>
        /// For each token whose connection is an array, takes the address of the token two places
        /// after it as its sIndex and deletes the three tokens that follow it.
        /// </summary>
        public static void foldIndexsIntoElements(CalcData myCalcData,dictionaryConnections inputDictConns)
        {
            for (int i = 0; i < myCalcData.alElementMath.Count; i++)
            {
                if (inputDictConns.dict.ContainsKey(((Element)myCalcData.alElementMath[i]).sAddress))
                {
                    connection tmpConn = inputDictConns.GetConn(((Element)myCalcData.alElementMath[i]).sAddress);
                    if (tmpConn.bIsArray == true)
                    {
                        ((Element)myCalcData.alElementMath[i]).sIndex = ((Element)myCalcData.alElementMath[i + 2]).sAddress;
                        // Assumes at least three tokens follow an array token; the loop then
                        // carries on with the token that now sits after it.
                        myCalcData.alElementMath.RemoveRange(i + 1, 3);
                    }
                }
            }
        }
        /// <summary>
        /// Pulls the next operation out of the token list and rewrites the list in place.
        /// bIsWithinTempRegisterLimit is set to false when all six temporaries of the chosen type
        /// were busy, and is left untouched on the final step.
        /// </summary>
        public static MathOperation getNextOperation(CalcData myCalcData, dictionaryConnections inputdictConns,ref bool bIsWithinTempRegisterLimit)
        {

            int iInnerPar = 0;
            int iOuterPar = 0;
            int iStaticOuterPar = 0;
            int iClosingPar = myCalcData.alElementMath.Count;
            MathOperation tmpOperation = new MathOperation();
            bool bParOk = false;
            // Finds the first parenthesized group at the greatest depth. With no parentheses, the
            // scan range stays 0 to Count, which is the whole list.
            for (int i = 0; i < myCalcData.alElementMath.Count; i++)
            {
                switch (((Element)myCalcData.alElementMath[i]).sAddress)
                {
                    case "(":
                        iInnerPar++;
                        if (iInnerPar > iOuterPar)
                        {
                            iOuterPar = iInnerPar;
                            iStaticOuterPar = i;
                            bParOk = true;
                        }
                        break;
                    case ")":
                        if (iInnerPar == iOuterPar)
                        {
                            // bParOk is cleared by every ")", so only the first close after the
                            // deepest "(" sets iClosingPar; later groups at the same depth cannot
                            // replace it.
                            if (bParOk)
                            {
                                iClosingPar = i;
                            }
                        }
                        iInnerPar--;
                        bParOk = false;
                        break;
                }
            }
            int iFoundOp = -1;
            bool bOperatorFound = false;
            bool bOr16Bit = false;
            // "*", "/", "|", "&" and "⊕" end the scan at their first occurrence. "+" and "-" are
            // only remembered and can be replaced. For "a + b * c" the "+" at 1 is overridden by
            // the "*" at 3, and the step is b * c.
            for (int i = iStaticOuterPar; i < iClosingPar; i++)
            {
                string mySign = ((Element)myCalcData.alElementMath[i]).sAddress;
                switch (mySign)
                {

                    case "*":
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.multiply;
                        bOperatorFound = true;
                        bOr16Bit = false;
                        break;
                    case "/":
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.divide;
                        bOperatorFound = true;
                        bOr16Bit = false;
                        break;
                    case "+":
                        // Keeps the first additive operator, so "a - b + c" does a - b first.
                        if (iFoundOp != -1) break;
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.plus;
                        break;
                    case "-" : 
                        if (iFoundOp != -1)break;
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.minus;
                        break;
                    case "|":
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.or;
                        bOperatorFound = true;
                        bOr16Bit = true;
                        break;
                    case "&":
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.and;
                        bOperatorFound = true;
                        bOr16Bit = true;
                        break;
                    case "⊕":
                        iFoundOp = i;
                        tmpOperation.myOperation = operation.xor;
                        bOperatorFound = true;
                        bOr16Bit = true;
                        break;
                }
                if (bOperatorFound)break;
            }
            // When the operator is the first token, as with a leading "-", the left operand stays
            // a blank Element and conn1 stays a new connection.
            Element tmpLeft = new Element();
            Element tmpRight = (Element)myCalcData.alElementMath[iFoundOp+1];
            connection conn1 = new connection();
            connection conn2 = inputdictConns.GetConn(tmpRight.sAddress);
            if (iFoundOp > 0)
            {
                tmpLeft = (Element)myCalcData.alElementMath[iFoundOp-1];
                conn1 = inputdictConns.GetConn(tmpLeft.sAddress);
            }
            tmpOperation.eConn1 = Element.transferDataOnly(tmpLeft);
            tmpOperation.eConn2 = Element.transferDataOnly(tmpRight);
            // Removes the left operand, operator and right operand as 3 tokens, or 2 tokens when
            // there is no left operand. In "a + b * c" the tokens at 2 to 4 are removed, leaving
            // "a +".
            myCalcData.alElementMath.RemoveRange(Math.Max(iFoundOp - 1, 0), iFoundOp > 0 ? 3 : 2);
            // An empty list means this was the last operation, so its result goes straight to
            // eStoreIn and no temporary is claimed.
            if (myCalcData.alElementMath.Count == 0)
            {
                tmpOperation.eConnResult = Element.transferDataOnly(myCalcData.eStoreIn);
            }
            else
            {
                // Operands that are temporaries are released before a result slot is chosen, so a
                // result can reuse the register it consumed.
                if (conn1.dataSource == dataSources.temporary)
                {
                    conn1.bUsedInCell = false;
                }
                if (conn2.dataSource == dataSources.temporary)
                {
                    conn2.bUsedInCell = false;
                }
                Element tmpAddTo = new Element();
                int iFloatTempsUsed = 0;
                int iUI16TempsUsed = 0;
                int iI32TempsUsed = 0;
                // Float if either operand is float. UI16 only for a bitwise operator when both
                // operands are bit, ui8 or ui16. I32 otherwise.
                if (Element.getDataTypeAddress(tmpOperation.eConn1, inputdictConns) == dataTypes._float || Element.getDataTypeAddress(tmpOperation.eConn2, inputdictConns) == dataTypes._float)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (inputdictConns.GetConn("VE_TempFloat_" + i.ToString()).bUsedInCell == false)
                        {
                            inputdictConns.GetConn("VE_TempFloat_" + i.ToString()).bUsedInCell = true;
                            tmpAddTo.sAddress = "VE_TempFloat_" + i.ToString();
                            tmpAddTo.dtAddress = dataTypes._float;
                            // The temporary goes where the operands were, so "a +" becomes "a +
                            // VE_TempI32_0"; any parentheses around the group stay in the list.
                            myCalcData.alElementMath.Insert(Math.Max(iFoundOp - 1, 0), tmpAddTo);
                            tmpOperation.eConnResult.sAddress = "VE_TempFloat_" + i.ToString();
                            tmpOperation.eConnResult.dtAddress = dataTypes._float;
                            break;
                        }
                        iFloatTempsUsed++;
                    }
                }
                else if (bOr16Bit == true && getOperators16Bits(Element.getDataTypeAddress(tmpOperation.eConn1, inputdictConns)) == true && (getOperators16Bits(Element.getDataTypeAddress(tmpOperation.eConn2, inputdictConns)) == true) )
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (inputdictConns.GetConn("VE_TempUI16_" + i.ToString()).bUsedInCell == false)
                        {
                            inputdictConns.GetConn("VE_TempUI16_" + i.ToString()).bUsedInCell = true;
                            tmpAddTo.sAddress = "VE_TempUI16_" + i.ToString();
                            tmpAddTo.dtAddress = dataTypes._ui16;
                            myCalcData.alElementMath.Insert(Math.Max(iFoundOp - 1, 0), tmpAddTo);
                            tmpOperation.eConnResult.sAddress = "VE_TempUI16_" + i.ToString();
                            tmpOperation.eConnResult.dtAddress = dataTypes._ui16;
                            break;
                        }
                        iUI16TempsUsed++;
                    }
                }
                else
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (inputdictConns.GetConn("VE_TempI32_" + i.ToString()).bUsedInCell == false)
                        {
                            inputdictConns.GetConn("VE_TempI32_" + i.ToString()).bUsedInCell = true;
                            tmpAddTo.sAddress = "VE_TempI32_" + i.ToString();
                            tmpAddTo.dtAddress = dataTypes._i32;
                            myCalcData.alElementMath.Insert(Math.Max(iFoundOp - 1, 0), tmpAddTo);
                            tmpOperation.eConnResult.sAddress = "VE_TempI32_" + i.ToString();
                            tmpOperation.eConnResult.dtAddress = dataTypes._i32;
                            break;
                        }
                        iI32TempsUsed++;
                    }
                }
                // A counter reaches 6 only when every slot in its pool was busy, and in that case
                // no temporary was inserted.
                if (iFloatTempsUsed == 6 || iI32TempsUsed == 6 || iUI16TempsUsed ==6)
                {
                    bIsWithinTempRegisterLimit = false;
                }
                else
                {
                    bIsWithinTempRegisterLimit = true;
                }
                
            }
            return tmpOperation;
        }

        /// <summary>
        /// True for bit, ui8 and ui16, the types that qualify for the 16-bit temporary pool.
        /// </summary>
        private static bool getOperators16Bits(dataTypes dt)
        {
            switch (dt)
            {
                case dataTypes._bit:
                case dataTypes._ui8:
                case dataTypes._ui16 :
                    return true;
                default :
                    return false;
            }
        }

    }
}

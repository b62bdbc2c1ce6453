/*
 * Provides a KeyPress filter that lets a text box accept digits, the dot and backspace. It rejects
 * a digit when the resulting text would be larger than the biggest value that fits in
 * iMaxNumOfBits bits.
 */
namespace Renrorio
{
    using System;
    using System.Management;
    using System.Windows.Forms;
   
    public class tools
    {
        public static void textBoxRestrictToNumbers(TextBox inputTB, KeyPressEventArgs e, int iMaxNumOfBits)
        {
            //valid inputs:
            if (e.KeyChar >= '0' & e.KeyChar <= '9')
            {
                //check if number is above max value allowed.
                int cursorPosition = inputTB.SelectionStart;
                string tb = inputTB.Text;
                tb = tb.Insert(cursorPosition, e.KeyChar.ToString());

                int FourbitInput;
                // Example: with 4 bits the limit is 15, so typing 6 after 1 gives 16 and is
                // rejected. Text too long for an int also fails to parse and is rejected.
                if (!int.TryParse(tb, out FourbitInput)
                    || FourbitInput > (Math.Pow(2, iMaxNumOfBits) - 1))
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '.')
            {
            }
            else if(e.KeyChar == 8)
            {
                    //backspace
            }
            else
            {
                //don't allow other inputs.
                e.Handled = true;
            }
        }
    }
}

/*
 * Limits typing in a TextBox to a given number of lines and a given pixel width per line. The
 * key-press handler lets Delete and Backspace through and blocks Enter once the line limit is
 * reached. For other keys it finds the caret's row and measures that row's text plus the pending
 * character. It blocks the key if the measured text would reach the width limit.
 */
using System;
using System.Windows.Forms;
using System.Windows;

namespace Renrorio
{
    public class textboxLimitLengthAndLines : UserControl
    {
        public static void main( Object sender, KeyEventArgs eventArgs, KeyPressEventArgs pressEventArgs, int iPixelWidth, int iLines, System.Drawing.Font inputFont, System.Drawing.Graphics inputGFX)
        {
            if (eventArgs.KeyCode == Keys.Delete)
                return;

            if (eventArgs.KeyCode == Keys.Back)
                return;

            if (eventArgs.KeyCode == Keys.Return)
            {
                // Enter is blocked once the box already has iLines rows or more.
                if (((TextBox)sender).Lines.Length >= iLines)
                    pressEventArgs.Handled = true;
                return;
            }

            // if Max row pixels are reached, block the keypress.
            int iActiveRow = findActiveRow(sender);
            bool bRowPixelsFull = maxRowPixelLengthReached(sender, iActiveRow, iPixelWidth, inputFont, inputGFX, pressEventArgs);

            if(bRowPixelsFull)
                pressEventArgs.Handled = true;
        }

        /// <summary>
        /// Returns a 1-based row number, or 0 when the caret is at the start. Example: with Lines
        /// {"ab","cde"} and SelectionStart 4, iCurRow goes 0→2→7 and the method returns 2.
        /// </summary>
        private static int findActiveRow(Object sender)
        {
            TextBox myActiveRow = (TextBox)sender;
            int iRowNum = 0;
            int iCurRow = 0;
            while (iCurRow < myActiveRow.SelectionStart)
            {
                // From the second row on, two characters are added for the CR LF line break
                // between rows.
                if (iRowNum > 0)
                    iCurRow += 2;
                iCurRow += myActiveRow.Lines[iRowNum].Length;

                iRowNum++;
            }
            return iRowNum;
        }

        private static bool maxRowPixelLengthReached(Object sender, int iRowNum, int iMaxPixels, System.Drawing.Font inputFont, System.Drawing.Graphics inputGFX, KeyPressEventArgs pressEventArgs)
        {
            if (iRowNum > 0)
            {
			 	TextBox thisTextBox = (TextBox)sender; 
	
                // Measures the row as it would look with the pending character appended.
                string sJustTypedRowText = thisTextBox.Lines[iRowNum-1].ToString() + pressEventArgs.KeyChar;

                if (sJustTypedRowText != "" && sJustTypedRowText != null)
                {
                    int iCurPixels = drawingMain.getStringWidth(sJustTypedRowText, inputFont, inputGFX);

                    using (System.Drawing.Bitmap B = new System.Drawing.Bitmap(1, 1)) // any size 
                    using (System.Drawing.Graphics G = System.Drawing.Graphics.FromImage(B))
                    {
                        // The width compared below comes from MeasureString on a throwaway 1x1
                        // bitmap's Graphics, and the using blocks dispose both.
                        iCurPixels = (int)G.MeasureString( sJustTypedRowText, inputFont).Width;
                       
                    }

					// Reaching the limit exactly also blocks the key.
					if (iCurPixels >= iMaxPixels )
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }
    }
}

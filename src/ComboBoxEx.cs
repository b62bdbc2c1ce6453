/*
 * Draws combo box items itself when given an image list. Setting ImageList turns owner drawing on
 * or off, and OnDrawItem paints each item's image, looked up by the item's text, to the left of
 * that text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // tagPicker's combo box: with an ImageList set it draws each item with the image keyed by the item's text
    public class ComboBoxEx : ComboBox
    {
        private ImageList myImageList = null;

        public ImageList ImageList
        {
            get { return myImageList; }
            set
            {
                myImageList = value;
                if (myImageList == null)
                {
                    DrawMode = DrawMode.Normal;
                }
                else
                {
                    DrawMode = DrawMode.OwnerDrawFixed;
                    // Rows are made tall enough for both the image and the text. Example: 16-pixel
                    // images with a 14-pixel font give rows of 16.
                    ItemHeight = System.Math.Max(myImageList.ImageSize.Height, Font.Height);
                }
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string sText = Items[e.Index].ToString();
                int iX = e.Bounds.Left;
                if (myImageList != null)
                {
                    if (myImageList.Images.ContainsKey(sText))
                    {
                        e.Graphics.DrawImage(myImageList.Images[sText], iX, e.Bounds.Top);
                    }
                    // The text shifts right by the image width plus 2 even when no image matches
                    // the key, so all texts line up in one column.
                    iX += myImageList.ImageSize.Width + 2;
                }
                using (SolidBrush sb = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(sText, e.Font, sb, iX, e.Bounds.Top);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

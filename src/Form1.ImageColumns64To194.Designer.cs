/*
 * Configures a long run of DataGridView image columns held as fields of the form. Each column gets
 * its binding name, sizing mode, image layout, user resize and sort permissions, and editability,
 * one property at a time. The columns recur as a trio: a Symbol column that zooms its picture and
 * sizes to the rows on screen, a ModuleImage column held at a fixed 22-pixel width, and an image
 * column that zooms, sizes to every row, and can be resized and sort-clicked. Nothing here creates
 * a column or attaches it to a grid, and no state passes from one column to the next.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs as one straight-line block with no branches or loops, so every listed column gets
        /// exactly the values written here on each call. Each dataGridViewImageColumnN field must
        /// already hold a constructed column when this runs. A null field would throw
        /// NullReferenceException at its first assignment and leave every later column
        /// unconfigured. Calling it twice is harmless, because every statement assigns a fixed
        /// value rather than toggling or accumulating one.
        /// </summary>
        private void InitializeComponentPart3 ()
        {
            // True pins the user-resize permission for column 64 on, overriding whatever the
            // grid's AllowUserToResizeColumns says. Leaving it at DataGridViewTriState.NotSet
            // would inherit the grid-level choice instead.
            this.dataGridViewImageColumn64.Resizable = DataGridViewTriState.True;
            // Automatic lets a click on the blank header sort rows by this column and draw the
            // sort glyph, which is then the only thing visible in that header. For a data-bound
            // grid the sort is handed to the data source, so whether rows actually reorder depends
            // on what that source supports for the bound member.
            this.dataGridViewImageColumn64.SortMode = DataGridViewColumnSortMode.Automatic;
            // DisplayedCells sizes the width from the rows currently on screen plus the header
            // cell. The column can therefore widen or narrow as the user scrolls to rows with
            // larger or smaller symbols. It is cheaper than measuring every row, at the price of a
            // width that can shift while scrolling.
            this.dataGridViewImageColumn65.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Binds the column to the data source member named Symbol, and the string must match a
            // property or table column the bound items expose. It is consulted only when the grid
            // has a DataSource. In an unbound grid the name is ignored and cell values must be
            // assigned in code.
            this.dataGridViewImageColumn65.DataPropertyName = "Symbol";
            // An empty caption leaves the header cell blank. Because DisplayedCells includes the
            // header when it measures, a blank caption keeps the header from forcing extra width,
            // so the symbol pictures drive the size.
            this.dataGridViewImageColumn65.HeaderText = "";
            // Zoom scales each picture to fit the cell while keeping its aspect ratio, unlike the
            // default Normal layout, which draws at native size and clips. Example: a 64 by 32
            // image in a cell area 40 wide and 22 high is scaled by the smaller ratio, min(40/64,
            // 22/32) = 0.625, and drawn 40 by 20.
            this.dataGridViewImageColumn65.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Name is the key for lookups such as Columns["dataGridViewImageColumn65"]. It is
            // independent of DataPropertyName, so changing the binding leaves this key untouched.
            // Renaming the field does not change it either, since it is a literal string.
            this.dataGridViewImageColumn65.Name = "dataGridViewImageColumn65";
            // A cell counts as read-only if its grid, its row or its column is, so true here
            // cannot be overridden by a false grid-level flag. The flag blocks user edits only;
            // code can still assign a cell's Value directly.
            this.dataGridViewImageColumn65.ReadOnly = true;
            // ModuleImage is a separate member from Symbol and image, so each column of the trio
            // reads its own picture. A data source lacking one of these members leaves only the
            // matching column without bound values.
            this.dataGridViewImageColumn66.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn66.HeaderText = "";
            this.dataGridViewImageColumn66.Name = "dataGridViewImageColumn66";
            this.dataGridViewImageColumn66.ReadOnly = true;
            // No AutoSizeMode is assigned, so it stays NotSet and inherits the grid's
            // AutoSizeColumnsMode; the 22-pixel Width holds only when that resolves to None. With
            // no ImageLayout either, pictures draw at native size and centred. A 32-pixel-wide
            // icon is clipped to roughly its middle 22 pixels, while a 16-pixel icon leaves about
            // 3 pixels on each side.
            this.dataGridViewImageColumn66.Width = 22;
            // AllCellsExceptHeader measures every row, including rows scrolled out of view, and
            // skips the empty header, so the width matches the widest picture in the whole data
            // set. Unlike DisplayedCells, the measuring cost grows with the total row count rather
            // than with the visible rows only.
            this.dataGridViewImageColumn67.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            // The lower-case binding name image is used exactly as written. Any change to it has
            // to be matched against the member name the bound items really expose, independent of
            // the PascalCase used for Symbol and ModuleImage.
            this.dataGridViewImageColumn67.DataPropertyName = "image";
            this.dataGridViewImageColumn67.HeaderText = "";
            // Zoom also scales up. A 16 by 16 picture in a cell area 40 wide and 22 high scales by
            // min(40/16, 22/16) = 1.375 and is drawn about 22 by 22, so small item pictures fill
            // the row height instead of sitting at native size.
            this.dataGridViewImageColumn67.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn67.Name = "dataGridViewImageColumn67";
            // Column 67's cells are fixed read-only even though the column can be sorted and
            // resized. Sorting and resizing change how rows are arranged, not cell values, so the
            // three settings do not conflict.
            this.dataGridViewImageColumn67.ReadOnly = true;
            // Resizable is set explicitly only on the image-bound column of each trio. The Symbol
            // and ModuleImage columns leave it NotSet and so follow the grid's
            // AllowUserToResizeColumns.
            this.dataGridViewImageColumn67.Resizable = DataGridViewTriState.True;
            // Only the image-bound columns opt into Automatic sorting. The Symbol and ModuleImage
            // columns keep the image-column default, which does not sort on a header click.
            this.dataGridViewImageColumn67.SortMode = DataGridViewColumnSortMode.Automatic;
            // Column 68 repeats column 65's Symbol settings exactly: visible-row sizing, zoomed
            // pictures, a blank header and read-only cells.
            this.dataGridViewImageColumn68.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn68.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn68.HeaderText = "";
            this.dataGridViewImageColumn68.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn68.Name = "dataGridViewImageColumn68";
            this.dataGridViewImageColumn68.ReadOnly = true;
            this.dataGridViewImageColumn69.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn69.HeaderText = "";
            this.dataGridViewImageColumn69.Name = "dataGridViewImageColumn69";
            this.dataGridViewImageColumn69.ReadOnly = true;
            // The Width setter rejects values below the column's MinimumWidth, which defaults to 5
            // pixels, and above 65536. A value of 22 is accepted without adjusting MinimumWidth.
            this.dataGridViewImageColumn69.Width = 22;
            this.dataGridViewImageColumn70.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn70.DataPropertyName = "image";
            this.dataGridViewImageColumn70.HeaderText = "";
            this.dataGridViewImageColumn70.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn70.Name = "dataGridViewImageColumn70";
            // Column 70 gets the same resize and sort settings as column 67 but no ReadOnly
            // assignment. Its editability therefore follows the grid and row rather than being
            // fixed here.
            this.dataGridViewImageColumn70.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn70.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn71.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn71.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn71.HeaderText = "";
            this.dataGridViewImageColumn71.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 71 matches the Symbol settings of 65 and 68 except that ReadOnly is left
            // unset, so grid and row settings decide whether its cells can be edited.
            this.dataGridViewImageColumn71.Name = "dataGridViewImageColumn71";
            this.dataGridViewImageColumn72.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn72.HeaderText = "";
            this.dataGridViewImageColumn72.Name = "dataGridViewImageColumn72";
            // Column 72 fixes Width at 22 with the default layout like 66 and 69. It leaves
            // ReadOnly unset, so its editability again depends on the grid and row.
            this.dataGridViewImageColumn72.Width = 22;
            this.dataGridViewImageColumn73.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn73.DataPropertyName = "image";
            this.dataGridViewImageColumn73.HeaderText = "";
            this.dataGridViewImageColumn73.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn73.Name = "dataGridViewImageColumn73";
            this.dataGridViewImageColumn73.Resizable = DataGridViewTriState.True;
            // Column 73 is read-only, while 74 and 75 directly after it leave ReadOnly unset. Each
            // column's flag stands on its own, so changing one never changes another.
            this.dataGridViewImageColumn73.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn74.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn74.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn74.HeaderText = "";
            this.dataGridViewImageColumn74.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 74 zooms its Symbol picture and sizes to the displayed rows, with ReadOnly
            // unset.
            this.dataGridViewImageColumn74.Name = "dataGridViewImageColumn74";
            this.dataGridViewImageColumn75.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn75.HeaderText = "";
            this.dataGridViewImageColumn75.Name = "dataGridViewImageColumn75";
            // Column 75 is another fixed-width ModuleImage column drawn at native size, with
            // ReadOnly unset.
            this.dataGridViewImageColumn75.Width = 22;
            this.dataGridViewImageColumn76.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn76.DataPropertyName = "image";
            this.dataGridViewImageColumn76.HeaderText = "";
            this.dataGridViewImageColumn76.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn76.Name = "dataGridViewImageColumn76";
            // From column 76 through 81, every column sets ReadOnly true, so these Symbol,
            // ModuleImage and image columns cannot be edited by the user whatever the grid and row
            // flags say.
            this.dataGridViewImageColumn76.ReadOnly = true;
            this.dataGridViewImageColumn76.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn76.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn77.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn77.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn77.HeaderText = "";
            this.dataGridViewImageColumn77.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn77.Name = "dataGridViewImageColumn77";
            this.dataGridViewImageColumn77.ReadOnly = true;
            this.dataGridViewImageColumn78.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn78.HeaderText = "";
            this.dataGridViewImageColumn78.Name = "dataGridViewImageColumn78";
            this.dataGridViewImageColumn78.ReadOnly = true;
            // Column 78's width stays 22 only while the inherited auto-size mode is None. A
            // grid-level mode such as Fill or AllCells would override this value at layout time.
            this.dataGridViewImageColumn78.Width = 22;
            this.dataGridViewImageColumn79.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn79.DataPropertyName = "image";
            this.dataGridViewImageColumn79.HeaderText = "";
            this.dataGridViewImageColumn79.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn79.Name = "dataGridViewImageColumn79";
            this.dataGridViewImageColumn79.ReadOnly = true;
            this.dataGridViewImageColumn79.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn79.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn80.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn80.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn80.HeaderText = "";
            this.dataGridViewImageColumn80.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn80.Name = "dataGridViewImageColumn80";
            this.dataGridViewImageColumn80.ReadOnly = true;
            this.dataGridViewImageColumn81.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn81.HeaderText = "";
            this.dataGridViewImageColumn81.Name = "dataGridViewImageColumn81";
            this.dataGridViewImageColumn81.ReadOnly = true;
            this.dataGridViewImageColumn81.Width = 22;
            this.dataGridViewImageColumn82.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn82.DataPropertyName = "image";
            this.dataGridViewImageColumn82.HeaderText = "";
            this.dataGridViewImageColumn82.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn82.Name = "dataGridViewImageColumn82";
            // Column 82 is resizable and sortable but sets no ReadOnly, and columns 83 and 84
            // after it leave the flag unset as well.
            this.dataGridViewImageColumn82.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn82.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn83.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn83.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn83.HeaderText = "";
            this.dataGridViewImageColumn83.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 83 zooms and sizes to the displayed rows, and its cells' editability is
            // inherited rather than fixed.
            this.dataGridViewImageColumn83.Name = "dataGridViewImageColumn83";
            this.dataGridViewImageColumn84.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn84.HeaderText = "";
            this.dataGridViewImageColumn84.Name = "dataGridViewImageColumn84";
            // Column 84 keeps the fixed 22-pixel width without a read-only flag.
            this.dataGridViewImageColumn84.Width = 22;
            this.dataGridViewImageColumn85.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn85.DataPropertyName = "image";
            this.dataGridViewImageColumn85.HeaderText = "";
            this.dataGridViewImageColumn85.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn85.Name = "dataGridViewImageColumn85";
            // Columns 85 through 90 all return to read-only cells in every role of the trio.
            this.dataGridViewImageColumn85.ReadOnly = true;
            this.dataGridViewImageColumn85.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn85.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn86.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn86.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn86.HeaderText = "";
            this.dataGridViewImageColumn86.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn86.Name = "dataGridViewImageColumn86";
            this.dataGridViewImageColumn86.ReadOnly = true;
            this.dataGridViewImageColumn87.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn87.HeaderText = "";
            this.dataGridViewImageColumn87.Name = "dataGridViewImageColumn87";
            this.dataGridViewImageColumn87.ReadOnly = true;
            this.dataGridViewImageColumn87.Width = 22;
            this.dataGridViewImageColumn88.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn88.DataPropertyName = "image";
            this.dataGridViewImageColumn88.HeaderText = "";
            this.dataGridViewImageColumn88.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn88.Name = "dataGridViewImageColumn88";
            this.dataGridViewImageColumn88.ReadOnly = true;
            this.dataGridViewImageColumn88.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn88.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn89.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn89.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn89.HeaderText = "";
            this.dataGridViewImageColumn89.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn89.Name = "dataGridViewImageColumn89";
            this.dataGridViewImageColumn89.ReadOnly = true;
            this.dataGridViewImageColumn90.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn90.HeaderText = "";
            this.dataGridViewImageColumn90.Name = "dataGridViewImageColumn90";
            this.dataGridViewImageColumn90.ReadOnly = true;
            this.dataGridViewImageColumn90.Width = 22;
            this.dataGridViewImageColumn91.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn91.DataPropertyName = "image";
            this.dataGridViewImageColumn91.HeaderText = "";
            this.dataGridViewImageColumn91.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn91.Name = "dataGridViewImageColumn91";
            // Column 91, like 82, gets resize and sort permissions but no ReadOnly. Columns 92 and
            // 93 that follow also leave it unset.
            this.dataGridViewImageColumn91.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn91.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn92.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn92.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn92.HeaderText = "";
            this.dataGridViewImageColumn92.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn92.Name = "dataGridViewImageColumn92";
            this.dataGridViewImageColumn93.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn93.HeaderText = "";
            this.dataGridViewImageColumn93.Name = "dataGridViewImageColumn93";
            // Column 93's fixed width is applied with the default native-size layout, and its
            // editability is inherited.
            this.dataGridViewImageColumn93.Width = 22;
            this.dataGridViewImageColumn94.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn94.DataPropertyName = "image";
            this.dataGridViewImageColumn94.HeaderText = "";
            this.dataGridViewImageColumn94.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn94.Name = "dataGridViewImageColumn94";
            // Columns 94 through 102 set ReadOnly true throughout.
            this.dataGridViewImageColumn94.ReadOnly = true;
            this.dataGridViewImageColumn94.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn94.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn95.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn95.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn95.HeaderText = "";
            this.dataGridViewImageColumn95.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn95.Name = "dataGridViewImageColumn95";
            this.dataGridViewImageColumn95.ReadOnly = true;
            this.dataGridViewImageColumn96.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn96.HeaderText = "";
            this.dataGridViewImageColumn96.Name = "dataGridViewImageColumn96";
            this.dataGridViewImageColumn96.ReadOnly = true;
            this.dataGridViewImageColumn96.Width = 22;
            this.dataGridViewImageColumn97.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn97.DataPropertyName = "image";
            this.dataGridViewImageColumn97.HeaderText = "";
            this.dataGridViewImageColumn97.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn97.Name = "dataGridViewImageColumn97";
            this.dataGridViewImageColumn97.ReadOnly = true;
            this.dataGridViewImageColumn97.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn97.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn98.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn98.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn98.HeaderText = "";
            this.dataGridViewImageColumn98.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn98.Name = "dataGridViewImageColumn98";
            this.dataGridViewImageColumn98.ReadOnly = true;
            this.dataGridViewImageColumn99.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn99.HeaderText = "";
            this.dataGridViewImageColumn99.Name = "dataGridViewImageColumn99";
            this.dataGridViewImageColumn99.ReadOnly = true;
            this.dataGridViewImageColumn99.Width = 22;
            this.dataGridViewImageColumn100.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn100.DataPropertyName = "image";
            this.dataGridViewImageColumn100.HeaderText = "";
            this.dataGridViewImageColumn100.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn100.Name = "dataGridViewImageColumn100";
            this.dataGridViewImageColumn100.ReadOnly = true;
            this.dataGridViewImageColumn100.Resizable = DataGridViewTriState.True;
            // Sort settings affect only header clicks; code-driven sorting through the grid's Sort
            // method is not gated by this property in the same way.
            this.dataGridViewImageColumn100.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn101.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn101.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn101.HeaderText = "";
            this.dataGridViewImageColumn101.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn101.Name = "dataGridViewImageColumn101";
            this.dataGridViewImageColumn101.ReadOnly = true;
            this.dataGridViewImageColumn102.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn102.HeaderText = "";
            this.dataGridViewImageColumn102.Name = "dataGridViewImageColumn102";
            this.dataGridViewImageColumn102.ReadOnly = true;
            this.dataGridViewImageColumn102.Width = 22;
            this.dataGridViewImageColumn103.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn103.DataPropertyName = "image";
            this.dataGridViewImageColumn103.HeaderText = "";
            this.dataGridViewImageColumn103.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn103.Name = "dataGridViewImageColumn103";
            // Column 103 is resizable and sortable without a ReadOnly line, and 104 through 108
            // after it leave the flag unset as well, six columns in a row.
            this.dataGridViewImageColumn103.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn103.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn104.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn104.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn104.HeaderText = "";
            this.dataGridViewImageColumn104.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 104's Symbol binding uses the same member name as every other Symbol column
            // here. A change to that member in the bound type affects all of them at once.
            this.dataGridViewImageColumn104.Name = "dataGridViewImageColumn104";
            this.dataGridViewImageColumn105.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn105.HeaderText = "";
            this.dataGridViewImageColumn105.Name = "dataGridViewImageColumn105";
            // Column 105 is a fixed-width, native-size ModuleImage column with inherited
            // editability.
            this.dataGridViewImageColumn105.Width = 22;
            this.dataGridViewImageColumn106.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn106.DataPropertyName = "image";
            this.dataGridViewImageColumn106.HeaderText = "";
            this.dataGridViewImageColumn106.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn106.Name = "dataGridViewImageColumn106";
            // Column 106 repeats column 103: sized to all rows, zoomed, resizable, sortable and
            // without a read-only flag.
            this.dataGridViewImageColumn106.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn106.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn107.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn107.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn107.HeaderText = "";
            this.dataGridViewImageColumn107.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 107 sizes to the displayed rows, so its width can still change as rows scroll
            // into view.
            this.dataGridViewImageColumn107.Name = "dataGridViewImageColumn107";
            this.dataGridViewImageColumn108.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn108.HeaderText = "";
            this.dataGridViewImageColumn108.Name = "dataGridViewImageColumn108";
            // Column 108, the last column in this unflagged run, keeps the 22-pixel width.
            this.dataGridViewImageColumn108.Width = 22;
            this.dataGridViewImageColumn109.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn109.DataPropertyName = "image";
            this.dataGridViewImageColumn109.HeaderText = "";
            this.dataGridViewImageColumn109.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn109.Name = "dataGridViewImageColumn109";
            // Columns 109 through 111 return to read-only in every role.
            this.dataGridViewImageColumn109.ReadOnly = true;
            this.dataGridViewImageColumn109.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn109.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn110.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn110.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn110.HeaderText = "";
            this.dataGridViewImageColumn110.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn110.Name = "dataGridViewImageColumn110";
            this.dataGridViewImageColumn110.ReadOnly = true;
            this.dataGridViewImageColumn111.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn111.HeaderText = "";
            this.dataGridViewImageColumn111.Name = "dataGridViewImageColumn111";
            this.dataGridViewImageColumn111.ReadOnly = true;
            this.dataGridViewImageColumn111.Width = 22;
            this.dataGridViewImageColumn112.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn112.DataPropertyName = "image";
            this.dataGridViewImageColumn112.HeaderText = "";
            this.dataGridViewImageColumn112.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn112.Name = "dataGridViewImageColumn112";
            // Column 112 is resizable and sortable with ReadOnly unset, and 113 and 114 follow the
            // same inherited-editability pattern.
            this.dataGridViewImageColumn112.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn112.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn113.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn113.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn113.HeaderText = "";
            this.dataGridViewImageColumn113.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 113 zooms its Symbol picture and sizes from visible rows only.
            this.dataGridViewImageColumn113.Name = "dataGridViewImageColumn113";
            this.dataGridViewImageColumn114.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn114.HeaderText = "";
            this.dataGridViewImageColumn114.Name = "dataGridViewImageColumn114";
            // Column 114 holds the fixed width at the default layout, so oversized module pictures
            // are clipped rather than scaled.
            this.dataGridViewImageColumn114.Width = 22;
            this.dataGridViewImageColumn115.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn115.DataPropertyName = "image";
            this.dataGridViewImageColumn115.HeaderText = "";
            this.dataGridViewImageColumn115.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn115.Name = "dataGridViewImageColumn115";
            // Columns 115 through 132 form an unbroken run of read-only columns, each using the
            // same trio settings.
            this.dataGridViewImageColumn115.ReadOnly = true;
            this.dataGridViewImageColumn115.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn115.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn116.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn116.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn116.HeaderText = "";
            this.dataGridViewImageColumn116.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn116.Name = "dataGridViewImageColumn116";
            this.dataGridViewImageColumn116.ReadOnly = true;
            this.dataGridViewImageColumn117.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn117.HeaderText = "";
            this.dataGridViewImageColumn117.Name = "dataGridViewImageColumn117";
            this.dataGridViewImageColumn117.ReadOnly = true;
            this.dataGridViewImageColumn117.Width = 22;
            this.dataGridViewImageColumn118.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn118.DataPropertyName = "image";
            this.dataGridViewImageColumn118.HeaderText = "";
            this.dataGridViewImageColumn118.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn118.Name = "dataGridViewImageColumn118";
            this.dataGridViewImageColumn118.ReadOnly = true;
            this.dataGridViewImageColumn118.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn118.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn119.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn119.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn119.HeaderText = "";
            this.dataGridViewImageColumn119.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn119.Name = "dataGridViewImageColumn119";
            this.dataGridViewImageColumn119.ReadOnly = true;
            this.dataGridViewImageColumn120.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn120.HeaderText = "";
            this.dataGridViewImageColumn120.Name = "dataGridViewImageColumn120";
            this.dataGridViewImageColumn120.ReadOnly = true;
            this.dataGridViewImageColumn120.Width = 22;
            this.dataGridViewImageColumn121.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn121.DataPropertyName = "image";
            this.dataGridViewImageColumn121.HeaderText = "";
            this.dataGridViewImageColumn121.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn121.Name = "dataGridViewImageColumn121";
            this.dataGridViewImageColumn121.ReadOnly = true;
            this.dataGridViewImageColumn121.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn121.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn122.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn122.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn122.HeaderText = "";
            this.dataGridViewImageColumn122.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn122.Name = "dataGridViewImageColumn122";
            this.dataGridViewImageColumn122.ReadOnly = true;
            this.dataGridViewImageColumn123.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn123.HeaderText = "";
            this.dataGridViewImageColumn123.Name = "dataGridViewImageColumn123";
            this.dataGridViewImageColumn123.ReadOnly = true;
            this.dataGridViewImageColumn123.Width = 22;
            this.dataGridViewImageColumn124.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn124.DataPropertyName = "image";
            this.dataGridViewImageColumn124.HeaderText = "";
            this.dataGridViewImageColumn124.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn124.Name = "dataGridViewImageColumn124";
            // Because AllCellsExceptHeader ignores the header, a future non-empty HeaderText on
            // column 124 would not widen it; the caption would simply be clipped to the
            // picture-driven width.
            this.dataGridViewImageColumn124.ReadOnly = true;
            this.dataGridViewImageColumn124.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn124.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn125.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn125.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn125.HeaderText = "";
            this.dataGridViewImageColumn125.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn125.Name = "dataGridViewImageColumn125";
            this.dataGridViewImageColumn125.ReadOnly = true;
            this.dataGridViewImageColumn126.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn126.HeaderText = "";
            this.dataGridViewImageColumn126.Name = "dataGridViewImageColumn126";
            this.dataGridViewImageColumn126.ReadOnly = true;
            this.dataGridViewImageColumn126.Width = 22;
            this.dataGridViewImageColumn127.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn127.DataPropertyName = "image";
            this.dataGridViewImageColumn127.HeaderText = "";
            this.dataGridViewImageColumn127.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn127.Name = "dataGridViewImageColumn127";
            this.dataGridViewImageColumn127.ReadOnly = true;
            this.dataGridViewImageColumn127.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn127.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn128.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn128.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn128.HeaderText = "";
            this.dataGridViewImageColumn128.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn128.Name = "dataGridViewImageColumn128";
            this.dataGridViewImageColumn128.ReadOnly = true;
            this.dataGridViewImageColumn129.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn129.HeaderText = "";
            this.dataGridViewImageColumn129.Name = "dataGridViewImageColumn129";
            this.dataGridViewImageColumn129.ReadOnly = true;
            this.dataGridViewImageColumn129.Width = 22;
            this.dataGridViewImageColumn130.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn130.DataPropertyName = "image";
            this.dataGridViewImageColumn130.HeaderText = "";
            this.dataGridViewImageColumn130.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn130.Name = "dataGridViewImageColumn130";
            this.dataGridViewImageColumn130.ReadOnly = true;
            this.dataGridViewImageColumn130.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn130.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn131.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn131.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn131.HeaderText = "";
            this.dataGridViewImageColumn131.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn131.Name = "dataGridViewImageColumn131";
            this.dataGridViewImageColumn131.ReadOnly = true;
            this.dataGridViewImageColumn132.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn132.HeaderText = "";
            this.dataGridViewImageColumn132.Name = "dataGridViewImageColumn132";
            this.dataGridViewImageColumn132.ReadOnly = true;
            this.dataGridViewImageColumn132.Width = 22;
            this.dataGridViewImageColumn133.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn133.DataPropertyName = "image";
            this.dataGridViewImageColumn133.HeaderText = "";
            this.dataGridViewImageColumn133.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn133.Name = "dataGridViewImageColumn133";
            // Column 133 is resizable and sortable with no ReadOnly assignment, and columns 134
            // and 135 after it also leave the flag unset.
            this.dataGridViewImageColumn133.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn133.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn134.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn134.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn134.HeaderText = "";
            this.dataGridViewImageColumn134.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 134 follows the Symbol pattern with inherited editability.
            this.dataGridViewImageColumn134.Name = "dataGridViewImageColumn134";
            this.dataGridViewImageColumn135.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn135.HeaderText = "";
            this.dataGridViewImageColumn135.Name = "dataGridViewImageColumn135";
            // Column 135's native-size layout means the 22-pixel cell shows each module picture
            // unscaled, centred and clipped to the width.
            this.dataGridViewImageColumn135.Width = 22;
            this.dataGridViewImageColumn136.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn136.DataPropertyName = "image";
            this.dataGridViewImageColumn136.HeaderText = "";
            this.dataGridViewImageColumn136.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn136.Name = "dataGridViewImageColumn136";
            // Columns 136 through 144 are read-only again across the whole trio.
            this.dataGridViewImageColumn136.ReadOnly = true;
            this.dataGridViewImageColumn136.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn136.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn137.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn137.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn137.HeaderText = "";
            this.dataGridViewImageColumn137.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn137.Name = "dataGridViewImageColumn137";
            this.dataGridViewImageColumn137.ReadOnly = true;
            this.dataGridViewImageColumn138.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn138.HeaderText = "";
            this.dataGridViewImageColumn138.Name = "dataGridViewImageColumn138";
            this.dataGridViewImageColumn138.ReadOnly = true;
            this.dataGridViewImageColumn138.Width = 22;
            this.dataGridViewImageColumn139.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn139.DataPropertyName = "image";
            this.dataGridViewImageColumn139.HeaderText = "";
            this.dataGridViewImageColumn139.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn139.Name = "dataGridViewImageColumn139";
            this.dataGridViewImageColumn139.ReadOnly = true;
            this.dataGridViewImageColumn139.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn139.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn140.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn140.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn140.HeaderText = "";
            this.dataGridViewImageColumn140.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn140.Name = "dataGridViewImageColumn140";
            this.dataGridViewImageColumn140.ReadOnly = true;
            this.dataGridViewImageColumn141.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn141.HeaderText = "";
            this.dataGridViewImageColumn141.Name = "dataGridViewImageColumn141";
            this.dataGridViewImageColumn141.ReadOnly = true;
            this.dataGridViewImageColumn141.Width = 22;
            this.dataGridViewImageColumn142.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn142.DataPropertyName = "image";
            this.dataGridViewImageColumn142.HeaderText = "";
            this.dataGridViewImageColumn142.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn142.Name = "dataGridViewImageColumn142";
            this.dataGridViewImageColumn142.ReadOnly = true;
            this.dataGridViewImageColumn142.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn142.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn143.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn143.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn143.HeaderText = "";
            this.dataGridViewImageColumn143.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn143.Name = "dataGridViewImageColumn143";
            this.dataGridViewImageColumn143.ReadOnly = true;
            this.dataGridViewImageColumn144.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn144.HeaderText = "";
            this.dataGridViewImageColumn144.Name = "dataGridViewImageColumn144";
            this.dataGridViewImageColumn144.ReadOnly = true;
            this.dataGridViewImageColumn144.Width = 22;
            this.dataGridViewImageColumn145.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn145.DataPropertyName = "image";
            this.dataGridViewImageColumn145.HeaderText = "";
            this.dataGridViewImageColumn145.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn145.Name = "dataGridViewImageColumn145";
            // Column 145 is resizable and sortable and, like 146 and 147 after it, sets no
            // ReadOnly.
            this.dataGridViewImageColumn145.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn145.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn146.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn146.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn146.HeaderText = "";
            this.dataGridViewImageColumn146.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 146 zooms and sizes to the displayed rows with editability left to the grid
            // and row.
            this.dataGridViewImageColumn146.Name = "dataGridViewImageColumn146";
            this.dataGridViewImageColumn147.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn147.HeaderText = "";
            this.dataGridViewImageColumn147.Name = "dataGridViewImageColumn147";
            // Column 147 is a fixed-width ModuleImage column with inherited editability.
            this.dataGridViewImageColumn147.Width = 22;
            this.dataGridViewImageColumn148.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn148.DataPropertyName = "image";
            this.dataGridViewImageColumn148.HeaderText = "";
            this.dataGridViewImageColumn148.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn148.Name = "dataGridViewImageColumn148";
            // From column 148 to 193, every column sets ReadOnly true, the longest uniform run in
            // this method.
            this.dataGridViewImageColumn148.ReadOnly = true;
            this.dataGridViewImageColumn148.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn148.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn149.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn149.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn149.HeaderText = "";
            this.dataGridViewImageColumn149.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn149.Name = "dataGridViewImageColumn149";
            this.dataGridViewImageColumn149.ReadOnly = true;
            this.dataGridViewImageColumn150.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn150.HeaderText = "";
            this.dataGridViewImageColumn150.Name = "dataGridViewImageColumn150";
            this.dataGridViewImageColumn150.ReadOnly = true;
            this.dataGridViewImageColumn150.Width = 22;
            this.dataGridViewImageColumn151.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn151.DataPropertyName = "image";
            this.dataGridViewImageColumn151.HeaderText = "";
            this.dataGridViewImageColumn151.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn151.Name = "dataGridViewImageColumn151";
            // Column 151 is sized from all rows. With many rows bound, this column is the costlier
            // kind to measure compared with the displayed-rows Symbol columns beside it.
            this.dataGridViewImageColumn151.ReadOnly = true;
            this.dataGridViewImageColumn151.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn151.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn152.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn152.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn152.HeaderText = "";
            this.dataGridViewImageColumn152.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn152.Name = "dataGridViewImageColumn152";
            this.dataGridViewImageColumn152.ReadOnly = true;
            this.dataGridViewImageColumn153.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn153.HeaderText = "";
            this.dataGridViewImageColumn153.Name = "dataGridViewImageColumn153";
            this.dataGridViewImageColumn153.ReadOnly = true;
            this.dataGridViewImageColumn153.Width = 22;
            this.dataGridViewImageColumn154.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn154.DataPropertyName = "image";
            this.dataGridViewImageColumn154.HeaderText = "";
            this.dataGridViewImageColumn154.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn154.Name = "dataGridViewImageColumn154";
            this.dataGridViewImageColumn154.ReadOnly = true;
            this.dataGridViewImageColumn154.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn154.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn155.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn155.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn155.HeaderText = "";
            this.dataGridViewImageColumn155.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn155.Name = "dataGridViewImageColumn155";
            this.dataGridViewImageColumn155.ReadOnly = true;
            this.dataGridViewImageColumn156.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn156.HeaderText = "";
            this.dataGridViewImageColumn156.Name = "dataGridViewImageColumn156";
            this.dataGridViewImageColumn156.ReadOnly = true;
            this.dataGridViewImageColumn156.Width = 22;
            this.dataGridViewImageColumn157.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn157.DataPropertyName = "image";
            this.dataGridViewImageColumn157.HeaderText = "";
            this.dataGridViewImageColumn157.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn157.Name = "dataGridViewImageColumn157";
            this.dataGridViewImageColumn157.ReadOnly = true;
            this.dataGridViewImageColumn157.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn157.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn158.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn158.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn158.HeaderText = "";
            this.dataGridViewImageColumn158.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn158.Name = "dataGridViewImageColumn158";
            this.dataGridViewImageColumn158.ReadOnly = true;
            this.dataGridViewImageColumn159.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn159.HeaderText = "";
            this.dataGridViewImageColumn159.Name = "dataGridViewImageColumn159";
            this.dataGridViewImageColumn159.ReadOnly = true;
            this.dataGridViewImageColumn159.Width = 22;
            this.dataGridViewImageColumn160.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn160.DataPropertyName = "image";
            this.dataGridViewImageColumn160.HeaderText = "";
            this.dataGridViewImageColumn160.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn160.Name = "dataGridViewImageColumn160";
            this.dataGridViewImageColumn160.ReadOnly = true;
            this.dataGridViewImageColumn160.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn160.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn161.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn161.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn161.HeaderText = "";
            this.dataGridViewImageColumn161.ImageLayout = DataGridViewImageCellLayout.Zoom;
            // Column 161's Name string is the only per-column key here; apart from Name, the
            // Symbol columns share identical values.
            this.dataGridViewImageColumn161.Name = "dataGridViewImageColumn161";
            this.dataGridViewImageColumn161.ReadOnly = true;
            this.dataGridViewImageColumn162.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn162.HeaderText = "";
            this.dataGridViewImageColumn162.Name = "dataGridViewImageColumn162";
            this.dataGridViewImageColumn162.ReadOnly = true;
            this.dataGridViewImageColumn162.Width = 22;
            this.dataGridViewImageColumn163.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn163.DataPropertyName = "image";
            this.dataGridViewImageColumn163.HeaderText = "";
            this.dataGridViewImageColumn163.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn163.Name = "dataGridViewImageColumn163";
            this.dataGridViewImageColumn163.ReadOnly = true;
            this.dataGridViewImageColumn163.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn163.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn164.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn164.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn164.HeaderText = "";
            this.dataGridViewImageColumn164.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn164.Name = "dataGridViewImageColumn164";
            this.dataGridViewImageColumn164.ReadOnly = true;
            this.dataGridViewImageColumn165.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn165.HeaderText = "";
            this.dataGridViewImageColumn165.Name = "dataGridViewImageColumn165";
            this.dataGridViewImageColumn165.ReadOnly = true;
            this.dataGridViewImageColumn165.Width = 22;
            this.dataGridViewImageColumn166.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn166.DataPropertyName = "image";
            this.dataGridViewImageColumn166.HeaderText = "";
            this.dataGridViewImageColumn166.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn166.Name = "dataGridViewImageColumn166";
            this.dataGridViewImageColumn166.ReadOnly = true;
            this.dataGridViewImageColumn166.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn166.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn167.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn167.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn167.HeaderText = "";
            this.dataGridViewImageColumn167.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn167.Name = "dataGridViewImageColumn167";
            this.dataGridViewImageColumn167.ReadOnly = true;
            this.dataGridViewImageColumn168.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn168.HeaderText = "";
            this.dataGridViewImageColumn168.Name = "dataGridViewImageColumn168";
            this.dataGridViewImageColumn168.ReadOnly = true;
            this.dataGridViewImageColumn168.Width = 22;
            this.dataGridViewImageColumn169.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn169.DataPropertyName = "image";
            this.dataGridViewImageColumn169.HeaderText = "";
            this.dataGridViewImageColumn169.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn169.Name = "dataGridViewImageColumn169";
            this.dataGridViewImageColumn169.ReadOnly = true;
            this.dataGridViewImageColumn169.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn169.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn170.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn170.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn170.HeaderText = "";
            this.dataGridViewImageColumn170.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn170.Name = "dataGridViewImageColumn170";
            this.dataGridViewImageColumn170.ReadOnly = true;
            this.dataGridViewImageColumn171.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn171.HeaderText = "";
            this.dataGridViewImageColumn171.Name = "dataGridViewImageColumn171";
            this.dataGridViewImageColumn171.ReadOnly = true;
            this.dataGridViewImageColumn171.Width = 22;
            this.dataGridViewImageColumn172.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn172.DataPropertyName = "image";
            this.dataGridViewImageColumn172.HeaderText = "";
            this.dataGridViewImageColumn172.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn172.Name = "dataGridViewImageColumn172";
            this.dataGridViewImageColumn172.ReadOnly = true;
            this.dataGridViewImageColumn172.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn172.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn173.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn173.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn173.HeaderText = "";
            this.dataGridViewImageColumn173.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn173.Name = "dataGridViewImageColumn173";
            this.dataGridViewImageColumn173.ReadOnly = true;
            this.dataGridViewImageColumn174.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn174.HeaderText = "";
            this.dataGridViewImageColumn174.Name = "dataGridViewImageColumn174";
            this.dataGridViewImageColumn174.ReadOnly = true;
            this.dataGridViewImageColumn174.Width = 22;
            this.dataGridViewImageColumn175.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn175.DataPropertyName = "image";
            this.dataGridViewImageColumn175.HeaderText = "";
            this.dataGridViewImageColumn175.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn175.Name = "dataGridViewImageColumn175";
            this.dataGridViewImageColumn175.ReadOnly = true;
            this.dataGridViewImageColumn175.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn175.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn176.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn176.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn176.HeaderText = "";
            this.dataGridViewImageColumn176.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn176.Name = "dataGridViewImageColumn176";
            this.dataGridViewImageColumn176.ReadOnly = true;
            this.dataGridViewImageColumn177.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn177.HeaderText = "";
            this.dataGridViewImageColumn177.Name = "dataGridViewImageColumn177";
            // Column 177 keeps its width through the inherited size mode and never scales its
            // module picture, because no ImageLayout is assigned.
            this.dataGridViewImageColumn177.ReadOnly = true;
            this.dataGridViewImageColumn177.Width = 22;
            this.dataGridViewImageColumn178.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn178.DataPropertyName = "image";
            this.dataGridViewImageColumn178.HeaderText = "";
            this.dataGridViewImageColumn178.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn178.Name = "dataGridViewImageColumn178";
            this.dataGridViewImageColumn178.ReadOnly = true;
            this.dataGridViewImageColumn178.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn178.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn179.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn179.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn179.HeaderText = "";
            this.dataGridViewImageColumn179.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn179.Name = "dataGridViewImageColumn179";
            this.dataGridViewImageColumn179.ReadOnly = true;
            this.dataGridViewImageColumn180.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn180.HeaderText = "";
            this.dataGridViewImageColumn180.Name = "dataGridViewImageColumn180";
            this.dataGridViewImageColumn180.ReadOnly = true;
            this.dataGridViewImageColumn180.Width = 22;
            this.dataGridViewImageColumn181.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn181.DataPropertyName = "image";
            this.dataGridViewImageColumn181.HeaderText = "";
            this.dataGridViewImageColumn181.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn181.Name = "dataGridViewImageColumn181";
            this.dataGridViewImageColumn181.ReadOnly = true;
            this.dataGridViewImageColumn181.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn181.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn182.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn182.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn182.HeaderText = "";
            this.dataGridViewImageColumn182.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn182.Name = "dataGridViewImageColumn182";
            this.dataGridViewImageColumn182.ReadOnly = true;
            this.dataGridViewImageColumn183.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn183.HeaderText = "";
            this.dataGridViewImageColumn183.Name = "dataGridViewImageColumn183";
            this.dataGridViewImageColumn183.ReadOnly = true;
            this.dataGridViewImageColumn183.Width = 22;
            this.dataGridViewImageColumn184.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn184.DataPropertyName = "image";
            this.dataGridViewImageColumn184.HeaderText = "";
            this.dataGridViewImageColumn184.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn184.Name = "dataGridViewImageColumn184";
            this.dataGridViewImageColumn184.ReadOnly = true;
            this.dataGridViewImageColumn184.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn184.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn185.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn185.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn185.HeaderText = "";
            this.dataGridViewImageColumn185.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn185.Name = "dataGridViewImageColumn185";
            this.dataGridViewImageColumn185.ReadOnly = true;
            this.dataGridViewImageColumn186.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn186.HeaderText = "";
            this.dataGridViewImageColumn186.Name = "dataGridViewImageColumn186";
            this.dataGridViewImageColumn186.ReadOnly = true;
            this.dataGridViewImageColumn186.Width = 22;
            this.dataGridViewImageColumn187.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn187.DataPropertyName = "image";
            this.dataGridViewImageColumn187.HeaderText = "";
            this.dataGridViewImageColumn187.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn187.Name = "dataGridViewImageColumn187";
            this.dataGridViewImageColumn187.ReadOnly = true;
            this.dataGridViewImageColumn187.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn187.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn188.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn188.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn188.HeaderText = "";
            this.dataGridViewImageColumn188.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn188.Name = "dataGridViewImageColumn188";
            this.dataGridViewImageColumn188.ReadOnly = true;
            this.dataGridViewImageColumn189.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn189.HeaderText = "";
            this.dataGridViewImageColumn189.Name = "dataGridViewImageColumn189";
            this.dataGridViewImageColumn189.ReadOnly = true;
            this.dataGridViewImageColumn189.Width = 22;
            this.dataGridViewImageColumn190.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn190.DataPropertyName = "image";
            // Column 190 is zoomed, sized to all rows, read-only, resizable and sortable, the full
            // image-column pattern.
            this.dataGridViewImageColumn190.HeaderText = "";
            this.dataGridViewImageColumn190.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn190.Name = "dataGridViewImageColumn190";
            this.dataGridViewImageColumn190.ReadOnly = true;
            this.dataGridViewImageColumn190.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn190.SortMode = DataGridViewColumnSortMode.Automatic;
            this.dataGridViewImageColumn191.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn191.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn191.HeaderText = "";
            this.dataGridViewImageColumn191.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn191.Name = "dataGridViewImageColumn191";
            this.dataGridViewImageColumn191.ReadOnly = true;
            this.dataGridViewImageColumn192.DataPropertyName = "ModuleImage";
            this.dataGridViewImageColumn192.HeaderText = "";
            this.dataGridViewImageColumn192.Name = "dataGridViewImageColumn192";
            this.dataGridViewImageColumn192.ReadOnly = true;
            this.dataGridViewImageColumn192.Width = 22;
            this.dataGridViewImageColumn193.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.dataGridViewImageColumn193.DataPropertyName = "image";
            this.dataGridViewImageColumn193.HeaderText = "";
            this.dataGridViewImageColumn193.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.dataGridViewImageColumn193.Name = "dataGridViewImageColumn193";
            this.dataGridViewImageColumn193.ReadOnly = true;
            this.dataGridViewImageColumn193.Resizable = DataGridViewTriState.True;
            this.dataGridViewImageColumn193.SortMode = DataGridViewColumnSortMode.Automatic;
            // Column 194 starts the Symbol pattern: sizing from the displayed rows, then binding
            // to Symbol, a blank header and Zoom layout on the following lines.
            this.dataGridViewImageColumn194.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dataGridViewImageColumn194.DataPropertyName = "Symbol";
            this.dataGridViewImageColumn194.HeaderText = "";
            this.dataGridViewImageColumn194.ImageLayout = DataGridViewImageCellLayout.Zoom;
        }
    }
}

/*
 * Provides a dialog where the user builds a rail of units and edits the names of each unit's
 * connections in a grid. The user clicks a type in a palette, then clicks again to drop it on the
 * rail. The dialog works on copies of the caller's connection and placed-unit dictionaries, and
 * only OK pushes them back, so Cancel or Escape discards the dialog's changes. Mouse handlers
 * record what was pressed and MouseUp acts on it. A 5 ms timer then animates units through a chain
 * of placement steps held in unitBeingPlaced.myStep, and OnPaintBackground draws each frame from
 * that same state. Placed units are keyed by rung index: 1 holds the CPU, 2 to 6 hold IO units,
 * and half values such as 2.5 mean insert between.
 */
namespace Renrorio
{
	using System;
	using System.ComponentModel;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Data;

	/// <summary>
	/// Summary description for Config.
	/// </summary>
	public class Config : System.Windows.Forms.Form
	{
		/// <summary>
		/// Working copy of the caller's connections, keyed by connection name; every add, rename
		/// and delete in this dialog changes only this copy until OK.
		/// </summary>
		private dictionaryConnections		dictConnsLocal;
		/// <summary>
		/// The caller's connections; written only by okCancelHelp1_clickOK through
		/// connection.commitDictChanges.
		/// </summary>
		private dictionaryConnections		dictConnsMainProgram;
		
		/// <summary>
		/// Palette entries keyed by unit type, each holding its fixed screen position and its hover
		/// and selected flags; filled once by initDict.
		/// </summary>
		private Dictionary<ConfigUnitsPlaced.unitTypes, ConfigUnit>	dictConfigUnits = new Dictionary<ConfigUnitsPlaced.unitTypes, ConfigUnit>();
		/// <summary>
		/// Working copy of the rail, keyed by rung index: 1 for the CPU and 2 to 6 for IO units.
		/// placeUnit and deleteUnit keep the keys whole numbers by shifting neighbours before
		/// inserting or after removing.
		/// </summary>
		private Dictionary<double, ConfigUnitsPlaced>				dictUnitsPlaced = new Dictionary<double, ConfigUnitsPlaced>();
		/// <summary>
		/// The caller's placed units; cleared and refilled with the working entries on OK.
		/// </summary>
		private Dictionary<double, ConfigUnitsPlaced>				dictUnitsPlacedParent = new Dictionary<double, ConfigUnitsPlaced>();
		
		private Font			myPenFont = new Font("Tahoma", 13, FontStyle.Regular, GraphicsUnit.Pixel);
		private Font			myLabelFont = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
		private Form1			Form1Parent;

		/// <summary>
		/// Last mouse position in client pixels, updated by Config_MouseMove and read by painting,
		/// hit tests and getArrowPosition.
		/// </summary>
		private int				iX = 0;
		private int				iY = 0;

		private static int		iUnitHeight = 59;
		public static int		iUnitWidth = 76;
		private bool			bShowToolTip = false;
		

		private string			sToolTip = "";
		
		/// <summary>
		/// Horizontal rail reference in pixels; f1Bounds below works out to 340 - 76 * 2.5 = 150,
		/// the left edge that getArrowPosition measures its bands from.
		/// </summary>
		public static float		fRailCenter = 340;
		public static float		f1Bounds = (float)(Config.fRailCenter - (iUnitWidth * 2.5));

		/// <summary>
		/// Rung index of the placed unit whose connections are shown in the grid;
		/// bHighlitePlacedUnit says whether that highlight is active.
		/// </summary>
		private double			dPlacedUnitToHighlite = 0;
		private bool			bHighlitePlacedUnit = false;

		/// <summary>
		/// Holds the unit being dragged or animated and, through myStep, the current step of the
		/// placement state machine run by timer1_Tick.
		/// </summary>
		private ConfigUnitsPlaced		unitBeingPlaced = new ConfigUnitsPlaced();
		/// <summary>
		/// Rung index chosen before placeUnit rounds a half index up; compared against 3.5, 2.5 and
		/// 1.5 to decide which neighbours move right.
		/// </summary>
		private double            dShift						= -1;
		/// <summary>
		/// Rung index whose delete or move icon was pressed on MouseDown; MouseUp acts only when
		/// the release lands on that same icon, then resets both to -1.
		/// </summary>
		private double			dUnitToDelete = -1;
		private double			dUnitToMove = -1;  //for the move icon
		/// <summary>
		/// Text of the palette type pressed on MouseDown; MouseUp toggles selection only when the
		/// release is over the same type, and then clears it.
		/// </summary>
		private string			sUnitConsideringSelecting = "";

		private System.Windows.Forms.DataGridViewTextBoxEditingControl	editingControl;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolTip toolTip1;
		private OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagName;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagType;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagPin;
		private System.Windows.Forms.DataGridViewCheckBoxColumn tagUsed;
		private System.Data.DataSet dataSet1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn colName;
		private System.Data.DataColumn colType;
		private System.Data.DataColumn colPin;
		private System.Data.DataColumn colUsed;
		private System.Data.DataColumn dataColumn1;
		
		/// <summary>
		/// Connections and their keys saved when a unit is picked up for moving, because deleteUnit
		/// removes them from dictConnsLocal; unitAttributesMove re-adds them in the same order when
		/// the unit is dropped.
		/// </summary>
		private System.Collections.ArrayList			alMovingConns;
		private System.Collections.ArrayList			alMovingKeys;
		
		/// <summary>
		/// Name cell of the row being edited, plus the connection held out of dictConnsLocal while
		/// its name changes and that row's type and source, all set by dataGridView1_CellBeginEdit.
		/// </summary>
		private System.Windows.Forms.DataGridViewCell			cellBeingEdited;
		/// <summary>
		/// True while a name edit is pending, so commitGridChanges runs validation through
		/// ucAddress instead of returning true at once.
		/// </summary>
		private bool						bUpdateKey = false;
		private connection					connBeingEdited = null;
		private dataTypes					dtBeingEdited = new dataTypes();
		private dataSources					dsBeingEdited = new dataSources();
		private bool						bGridReady = true;
		private bool						bErrorExists = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Copies the caller's connections and placed units so the dialog edits only its own state;
		/// each placed unit is copied with its dictionary key cast to int as the index argument.
		/// </summary>
		public Config(dictionaryConnections inputDictConnsMainProgram, Dictionary<double, ConfigUnitsPlaced> inputPlacedUnits, Form1 inputForm1)
		{
			this.Form1Parent					= inputForm1;
			this.dictConnsMainProgram			= inputDictConnsMainProgram;
			this.dictUnitsPlacedParent			= inputPlacedUnits;
			this.dictConnsLocal					= connection.transferDictConnsDataOnly(this.dictConnsMainProgram);
			
			this.InitializeComponent();
			// Double-buffered user painting keeps the timer-driven animation, which invalidates
			// the form on every 5 ms tick, from flickering.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint|ControlStyles.DoubleBuffer ,true);
			
			okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
			okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
			okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
			
			initDict();
			// Source, type, pin and used columns are shown gray and made read-only, leaving only
			// the name column editable. The tagType style object is shared by three columns.
			DataGridViewCellStyle dgvStyle = this.dataGridView1.Columns["tagType"].DefaultCellStyle;
			dgvStyle.BackColor = Color.FromArgb(190, 190, 190);
			DataGridViewCellStyle dgvStyle2 = this.dataGridView1.Columns["tagUsed"].DefaultCellStyle;
			dgvStyle2.BackColor = Color.FromArgb(190, 190, 190);

			this.dataGridView1.Columns["tagSource"].DefaultCellStyle	= dgvStyle;
			this.dataGridView1.Columns["tagSource"].ReadOnly			= true;
			this.dataGridView1.Columns["tagType"].DefaultCellStyle		= dgvStyle;
			this.dataGridView1.Columns["tagType"].ReadOnly				= true;
			this.dataGridView1.Columns["tagPin"].DefaultCellStyle		= dgvStyle;
			this.dataGridView1.Columns["tagPin"].ReadOnly				= true;
			this.dataGridView1.Columns["tagUsed"].DefaultCellStyle		= dgvStyle2;
			this.dataGridView1.Columns["tagUsed"].ReadOnly				= true;
			
			foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlacedParent)
			{
				this.dictUnitsPlaced.Add( kvp.Key, ConfigUnitsPlaced.transferConfigUnitsPlacedDataOnly(kvp.Value, (int)kvp.Key));
			}

			// Starts idle: with step placed, nothing is being dragged and the timer is off.
			this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;

			// Attaches the KeyPress hook to each editing control; this is a separate subscription
			// from the designer's dataGridView1_EditingControlShowing.
			this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
		}

		/// <summary>
		/// Escape closes like Cancel, discarding the working copies; returning true marks the key
		/// as handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.okCancelHelp1_clickCancel();	
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}  //ProcessCmdKey

		private void okCancelHelp1_clickHelp() {
		}

		private void okCancelHelp1_clickCancel() {
			this.Close();
		}
		
		/// <summary>
		/// OK copies the working connections and placed units back to the caller only when the
		/// grid's pending name edit validates; otherwise the dialog stays open. The caller's
		/// placed-unit dictionary keeps its identity because it is cleared and refilled rather than
		/// replaced.
		/// </summary>
		private void okCancelHelp1_clickOK() 
		{
			if (this.dataGridCommitChanges())
			{			
				connection.commitDictChanges(this.dictConnsMainProgram, dictConnsLocal, true);
				this.dictUnitsPlacedParent.Clear();
				foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
				{
					this.dictUnitsPlacedParent.Add( kvp.Key, kvp.Value);
				}
				this.Close();
			}
		}
		
		/// <summary>
		/// Lays out the palette in three rows with a 13-pixel gap between 76-pixel units. Three CPU
		/// types sit at y 223, io1 to io4 at y 323, and io5 to io8 at y 323 + 59 + 13 = 395. Each
		/// row starts at x 15 and steps 89 (15, 104, 193, 282). The first setValues argument marks
		/// CPU types.
		/// </summary>
		private void initDict()
		{
			int iY = 223;
			int iY2 = iY + 100;
			int iY3 = iY2 + iUnitHeight + 13;

			
			int iX = 15;
			ConfigUnit	unit = new ConfigUnit();
			unit.setValues(true, iX, iY);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.cpu1, unit);

			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(true, iX, iY);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.AceMax, unit);

			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(true, iX, iY);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.cpu3, unit);

			unit = new ConfigUnit();
			iX = 15;
			unit.setValues(false, iX, iY2);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io1, unit);

			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY2);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io2, unit);
			
			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY2);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io3, unit);
			
			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY2);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io4, unit);


			iX = 15;
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY3);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io5, unit);

			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY3);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io6, unit);
			
			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY3);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io7, unit);
			
			iX += (Config.iUnitWidth + 13);
			unit = new ConfigUnit();
			unit.setValues(false, iX, iY3);
			this.dictConfigUnits.Add(ConfigUnitsPlaced.unitTypes.io8, unit);
		}
		

		/// <summary>
		/// Draws the whole scene in this override rather than OnPaint: labels, rail, palette,
		/// placed units, the dragged unit with its arrow, and the hover icons and tooltip.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			
			e.Graphics.DrawString("Place Units on Rail", this.myLabelFont, Brushes.White, 13, 15);
			e.Graphics.DrawString("Must have 1 CPU:", this.myLabelFont, Brushes.White, 13, 198);
			e.Graphics.DrawString("Up to 5 IO Units:", this.myLabelFont, Brushes.White, 13, 298);

			// Rail is 653 - 76 = 577 pixels wide at y 70.
			e.Graphics.DrawImage(Properties.Resources.Din_Rail2, 13, 70, 653 - iUnitWidth, 29);
			
			Image unitImage = null;
			foreach(KeyValuePair<ConfigUnitsPlaced.unitTypes, ConfigUnit> kvp in this.dictConfigUnits)
			{
				unitImage = Properties.Resources.UnitForDin;

				// Palette image priority: a type pressed but not yet released, or a selected type,
				// uses UnitForDin3; otherwise hover uses UnitForDin2; otherwise the plain image.
				if (this.iX >= kvp.Value.iX && this.iX  <= kvp.Value.iX + iUnitWidth && this.iY >= kvp.Value.iY && this.iY <= kvp.Value.iY + iUnitHeight
					&& this.sUnitConsideringSelecting.CompareTo(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(kvp.Key)) == 0)
				{
					unitImage = Properties.Resources.UnitForDin3;
				}
				else if(kvp.Value.bSelected)
				{
					unitImage = Properties.Resources.UnitForDin3;
				}
				else if(kvp.Value.bMouseOver)
				{
					unitImage = Properties.Resources.UnitForDin2;
				}
				e.Graphics.DrawImage(unitImage, kvp.Value.iX, kvp.Value.iY, iUnitWidth, iUnitHeight);
				e.Graphics.DrawString(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(kvp.Key), this.myPenFont, Brushes.Black, kvp.Value.iX + 15, kvp.Value.iY + 32);
			}				

			unitImage = null;
			// Placed units store their horizontal centre in iX, so each is drawn 38 pixels (half
			// the width) to its left.
			foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
			{
				unitImage = Properties.Resources.UnitForDin;
				
				// While a palette unit follows the cursor, placed units are not highlighted.
				// Otherwise hover gives UnitForDin2 and the unit shown in the grid gives
				// UnitForDin3.
				if(this.unitBeingPlaced.myStep != ConfigUnitsPlaced.placementStep.selected)
				{
					if (iX >= kvp.Value.iX - iUnitWidth/2 && iX  <= (kvp.Value.iX - iUnitWidth/2) + iUnitWidth && iY >= kvp.Value.iY && iY <= kvp.Value.iY + iUnitHeight
						&& kvp.Value.myStep == ConfigUnitsPlaced.placementStep.placed)
					{
						unitImage = Properties.Resources.UnitForDin2;
						if (unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.placed && this.bHighlitePlacedUnit && this.dPlacedUnitToHighlite == kvp.Value.dRungIndex)
						{
							unitImage = Properties.Resources.UnitForDin3;
						}
					}
					else if (unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.placed && this.bHighlitePlacedUnit && this.dPlacedUnitToHighlite == kvp.Value.dRungIndex)
					{
						unitImage = Properties.Resources.UnitForDin3;
					}
				}
				e.Graphics.DrawImage(unitImage, kvp.Value.iX - iUnitWidth/2, kvp.Value.iY, iUnitWidth, iUnitHeight);
				e.Graphics.DrawString(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(kvp.Value.unitType), this.myPenFont, Brushes.Black, kvp.Value.iX + 15 - iUnitWidth/2, kvp.Value.iY + 32);
			}


			// A dragged palette unit is drawn only once its rung index is set; MouseDown sets it
			// to -1 until MouseUp selects the type. The arrow index is recomputed here as well so
			// it tracks the cursor.
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.selected && unitBeingPlaced.dRungIndex > -1)
			{
				e.Graphics.DrawImage(Properties.Resources.UnitForDin, unitBeingPlaced.iX - iUnitWidth/2, unitBeingPlaced.iY, iUnitWidth, iUnitHeight);
				e.Graphics.DrawString(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(unitBeingPlaced.unitType), this.myPenFont, Brushes.Black, unitBeingPlaced.iX + 15 - iUnitWidth/2, unitBeingPlaced.iY + 32);

				if (this.unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.selected) 
				{
					this.unitBeingPlaced.dRungIndex = this.getArrowPosition();
					this.drawArrow(e.Graphics);
				}
			}
			else if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.move)
			{
				// A unit picked up for moving is drawn at the cursor while the others slide to
				// close its gap.
				e.Graphics.DrawImage(Properties.Resources.UnitForDin, this.iX - iUnitWidth/2, this.iY, iUnitWidth, iUnitHeight);
				e.Graphics.DrawString(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(unitBeingPlaced.unitType), this.myPenFont, Brushes.Black, this.iX + 15 - iUnitWidth/2, this.iY + 32);
			}

			// Icons and tooltip appear only when idle: no animation running and no unit being
			// dragged.
			if (!timer1.Enabled && unitBeingPlaced.myStep != ConfigUnitsPlaced.placementStep.selected)
			{
				foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
				{
					int iWidth = 19;
					// Delete icon sits at centre + 38 - 10 - 19 = centre + 9, five pixels below
					// the unit's top. It shows UnitDelete3 when pressed on, UnitDelete2 on hover,
					// and UnitDelete1 while the cursor is anywhere over the unit.
					int iDeleteX = kvp.Value.iX - 10 - iWidth + iUnitWidth/2;
					int iDeleteY = kvp.Value.iY + 5;
					//Delete Icon
					if (iX >= iDeleteX && iX  <=iDeleteX + iWidth && iY >= iDeleteY && iY <= iDeleteY + iWidth)
					{
						if (this.dUnitToDelete == kvp.Value.dRungIndex)
						{
							e.Graphics.DrawImage(Properties.Resources.UnitDelete3, iDeleteX, iDeleteY, iWidth, iWidth);		
						}
						else
						{
							e.Graphics.DrawImage(Properties.Resources.UnitDelete2, iDeleteX, iDeleteY, iWidth, iWidth);		
						}
					}
					else if (iX + iUnitWidth/2 >= kvp.Value.iX && iX + iUnitWidth/2 <= kvp.Value.iX + iUnitWidth && iY >= kvp.Value.iY && iY <= kvp.Value.iY + iUnitHeight)
					{
						// That test is the cursor lying within the unit's drawn span, centre - 38
						// to centre + 38.
						e.Graphics.DrawImage(Properties.Resources.UnitDelete1, iDeleteX, iDeleteY, iWidth, iWidth);		
					}

					//Move Icon
					int iMoveWidth = 23;
					int iMoveHeight = 19;
					// Move icon sits at centre + 38 - 45 - 23 = centre - 30, left of the delete
					// icon, with the same three image states.
					int iMoveX = kvp.Value.iX - 45 - iMoveWidth + iUnitWidth/2;
					int iMoveY = kvp.Value.iY + 5;
					//Move Icon
					if (iX >= iMoveX && iX  <=iMoveX + iMoveWidth && iY >= iMoveY && iY <= iMoveY + iMoveHeight)
					{
						if (this.dUnitToMove == kvp.Value.dRungIndex)
						{
							e.Graphics.DrawImage(Properties.Resources.UnitMove3, iMoveX, iMoveY, iMoveWidth, iMoveHeight);		

						}
						else
						{
							e.Graphics.DrawImage(Properties.Resources.UnitMove2, iMoveX, iMoveY, iMoveWidth, iMoveHeight);		

						}
					}
					else if (iX + iUnitWidth/2 >= kvp.Value.iX && iX + iUnitWidth/2 <= kvp.Value.iX + iUnitWidth && iY >= kvp.Value.iY && iY <= kvp.Value.iY + iUnitHeight)
					{
						e.Graphics.DrawImage(Properties.Resources.UnitMove1, iMoveX, iMoveY, iMoveWidth, iMoveHeight);		
					}
				}
				
				if (bShowToolTip)
				{
					// Tooltip bubble is drawn 27 pixels above the cursor with the text chosen by
					// Config_MouseMove.
					e.Graphics.DrawImage(Properties.Resources.Comment1, iX, iY - 27, 62, 27);
					e.Graphics.DrawString(this.sToolTip, this.myPenFont, Brushes.Black, iX + 13, iY - 22);

				}
			}
		}  //OnPaintBackground
		
		/// <summary>
		/// Arrow x is 17 + rung * 76, from 337 - 304 - 16 = 17; for rung 2.5 it is 207, so half
		/// indices point between two slots. y is fixed at 115, below the rail.
		/// </summary>
		private void drawArrow(System.Drawing.Graphics inputGFX)
		{
			float fOffset = 337 - (Config.iUnitWidth * 4) - 16;
			inputGFX.DrawImage(Properties.Resources.arrowSelect, (int)(fOffset + (this.unitBeingPlaced.dRungIndex * Config.iUnitWidth)), 115, 33, 41);
		}

		/// <summary>
		/// Turns the dragged unit into a new unit of the given type at the cursor, with an empty
		/// key list; placeUnit reads that empty list as the sign to configure fresh connections.
		/// bIsCPU is set before getArrowPosition, which returns 1 for any CPU.
		/// </summary>
		private void selectUnit(ConfigUnitsPlaced.unitTypes inputUnitTypeKey)
		{
			unitBeingPlaced.sName = ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(inputUnitTypeKey);
			this.unitBeingPlaced.unitType	= ConfigUnitsPlaced.transferUnitTypesDataOnly(inputUnitTypeKey);
			this.unitBeingPlaced.bIsCPU = this.dictConfigUnits[inputUnitTypeKey].bIsCPU;
			unitBeingPlaced.dRungIndex = getArrowPosition();
			unitBeingPlaced.alKeysToConnections	= new ArrayList();
			unitBeingPlaced.iX = this.iX;
			unitBeingPlaced.iY = this.iY;
			unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.selected;
		}

		/// <summary>
		/// Copies a unit into slot iTo and renames its connections to match the slot. Each key that
		/// connection.getDataTypesStringIsAutoAssignedIO reports as auto-assigned for iTo is
		/// re-keyed to the name returned through sNewKey. Keys it does not rename keep their names.
		/// </summary>
		private void unitAttributesMove(ConfigUnitsPlaced unitFrom, int iFrom, int iTo)
		{
			ConfigUnitsPlaced newUnit = ConfigUnitsPlaced.transferConfigUnitsPlacedDataOnly(unitFrom, iTo);
			ArrayList alKeys = newUnit.alKeysToConnections;
			if(iFrom != -1)  //normally moving a unit already in the dictionary
			{
				for (int i = 0; i < alKeys.Count; i ++)
				{
					string sKey = (string)alKeys[i];
					string sNewKey = "";
					if(connection.getDataTypesStringIsAutoAssignedIO(sKey, iTo, ref sNewKey))
					{
						// The connection is copied, its old key removed, and the copy added under
						// the new key, keeping the unit's key list and dictConnsLocal in step.
						connection conn = connection.transferConnDataOnly( this.dictConnsLocal.GetConn(sKey));
						this.dictConnsLocal.dict.Remove(sKey);
						alKeys[i] = sNewKey.ToString();
						this.dictConnsLocal.dict.Add(sNewKey, (connection)conn);
					}
				}
				
				newUnit.alKeysToConnections = alKeys;
				this.dictUnitsPlaced.Remove(iFrom);
			}
			else  //moving the new unit
			{
				// A unit dropped after a move has no connections in dictConnsLocal, so each saved
				// connection is re-added, under the renamed key when one applies. alKeys and
				// alMovingKeys came from the same key list, so index i refers to the same key in
				// both.
				for (int i = 0; i < this.alMovingKeys.Count; i ++)
				{
					string sKey = (string)alMovingKeys[i];
					string sNewKey = "";
					connection conn = (connection)this.alMovingConns[i];
					if(connection.getDataTypesStringIsAutoAssignedIO(sKey, iTo, ref sNewKey))
					{		
						alKeys[i] = sNewKey.ToString();
						this.dictConnsLocal.dict.Add(sNewKey, conn);
					}
					else
					{
						this.dictConnsLocal.dict.Add(sKey, conn);
					}
				}
				newUnit.alKeysToConnections = alKeys;
				// With iFrom -1 this Remove finds no entry; the caller has already vacated iTo.
				this.dictUnitsPlaced.Remove(iFrom);
			}

			// Dictionary.Add throws if iTo is still occupied, so callers shift neighbours in an
			// order that frees each target first.
			this.dictUnitsPlaced.Add(iTo, newUnit);
		}
		
		/// <summary>
		/// Removes a placed unit and every connection its key list names from dictConnsLocal; does
		/// nothing when the slot is empty.
		/// </summary>
		private void unitAttributesDelete(int iUnit)
		{
			if (this.dictUnitsPlaced.ContainsKey(iUnit))
			{
				ArrayList alKeys = this.dictUnitsPlaced[iUnit].alKeysToConnections;
				for (int i = 0; i < alKeys.Count; i ++)
				{
					string sKey = (string)alKeys[i];
					this.dictConnsLocal.dict.Remove(sKey);
				}
			
				this.dictUnitsPlaced.Remove(iUnit);
			}	
		}
		
		/// <summary>
		/// Drops the dragged unit at its arrow position. A whole index replaces the unit in that
		/// slot. A half index inserts: the index is rounded up and units at or after it move one
		/// slot right, highest first so each target is free. Example: at 2.5, units 5, 4 and 3 move
		/// to 6, 5 and 4 and the new unit takes 3.
		/// </summary>
		private void placeUnit()
		{
			int iUnits = (int)this.unitBeingPlaced.dRungIndex;
			
			// x % (int)x is 0 for a whole index and non-zero for a half index: 3 % 3 = 0, 2.5 % 2
			// = 0.5.
			if (this.unitBeingPlaced.dRungIndex % iUnits == 0)
			{
				this.unitAttributesDelete((int)unitBeingPlaced.dRungIndex);
			}
			else
			{
				this.dShift = this.unitBeingPlaced.dRungIndex;
				this.unitBeingPlaced.dRungIndex += .5;

				// Slot 5 moves for every insert, since each half index from 1.5 to 4.5 lies below
				// it.
				if(this.dictUnitsPlaced.ContainsKey(5))
				{
					unitAttributesMove(this.dictUnitsPlaced[5], 5, 6);
				}
				if(dShift <= 3.5 && this.dictUnitsPlaced.ContainsKey(4))
				{
					unitAttributesMove(this.dictUnitsPlaced[4], 4, 5);
				}
				if(dShift <= 2.5 && this.dictUnitsPlaced.ContainsKey(3))
				{
					unitAttributesMove(this.dictUnitsPlaced[3], 3, 4);
				}
				if(dShift <= 1.5 && this.dictUnitsPlaced.ContainsKey(2))
				{
					unitAttributesMove(this.dictUnitsPlaced[2], 2, 3);
				}
			}

			
			this.dPlacedUnitToHighlite = unitBeingPlaced.dRungIndex;
			this.bHighlitePlacedUnit = true;


			// An empty key list marks a fresh palette unit, which configureUnit sets up with new
			// connections. A moved unit brings its saved connections back through
			// unitAttributesMove with iFrom -1.
			if(this.unitBeingPlaced.alKeysToConnections.Count == 0)
			{
				ConfigUnitsPlaced.configureUnit(this.unitBeingPlaced, ref dictUnitsPlaced, ref this.dictConnsLocal);
			}
			else
			{
				this.unitAttributesMove(this.unitBeingPlaced, -1, (int)unitBeingPlaced.dRungIndex);
			}	
			
			this.updateDataGrid();	

			// Hands over to the timer, which first slides later units right to make room, then
			// animates the new unit into place.
			unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.makeRoom;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Maps the cursor x to the slot the arrow points at, in bands measured from f1Bounds = 150
		/// with 76-pixel units. A CPU always goes to 1. With slot 6 taken the rail is full and only
		/// whole indices come back, each replacing a unit: x &lt; 226 gives 2, &lt; 302 gives 3,
		/// &lt; 378 gives 4, &lt; 454 gives 5, else 6. Otherwise the highest occupied slot is
		/// checked first.
		/// </summary>
		private double getArrowPosition()
		{
			if (this.unitBeingPlaced.bIsCPU) return 1;
			
			if (this.dictUnitsPlaced.ContainsKey(6))
			{
				if  (this.iX < Config.f1Bounds + (Config.iUnitWidth))  return 2;
				if  (this.iX < Config.f1Bounds + (Config.iUnitWidth * 2)) return 3;
				if  (this.iX < Config.f1Bounds + (Config.iUnitWidth * 3)) return 4;
				if  (this.iX < Config.f1Bounds + (Config.iUnitWidth * 4)) return 5;
				return 6;
			}
			// With slot 5 the highest taken, x > 454 appends at 6 and x between 359 and 397
			// inserts at 4.5; integer division gives 76 * 11 / 4 = 209 and 76 * 13 / 4 = 247.
			// Other positions fall through to the lower checks.
			if (this.dictUnitsPlaced.ContainsKey(5))
			{
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 4))  return 6;
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 11 / 4) && this.iX < Config.f1Bounds + (Config.iUnitWidth * 13 / 4)) return 4.5;
			}
			// Slot 4: x > 378 gives 5, and x between 283 and 321 gives 3.5.
			if (this.dictUnitsPlaced.ContainsKey(4))
			{
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 3))  return 5;
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 7 / 4) && this.iX < Config.f1Bounds + (Config.iUnitWidth * 9 / 4)) return 3.5;

			}
			// Slot 3: x > 302 gives 4, and x between 207 and 245 gives 2.5.
			if (this.dictUnitsPlaced.ContainsKey(3))
			{
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 2))  return 4;
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth * 3 / 4) && this.iX < Config.f1Bounds + (Config.iUnitWidth * 5 / 4)) return 2.5;
			}
			// Slot 2: x > 226 gives 3, and x < 169 gives 1.5. If nothing matches, 2 is returned,
			// replacing or filling slot 2.
			if (this.dictUnitsPlaced.ContainsKey(2))
			{
				if  (this.iX > Config.f1Bounds + (Config.iUnitWidth))  return 3;
				if  (this.iX < Config.f1Bounds + (Config.iUnitWidth/4)) return 1.5;
			}
			
			return 2;
		} 

		/// <summary>
		/// Advances the placement state machine once per tick. After placeUnit the steps run
		/// makeRoom, adjustX, adjustYBounce, adjustYPlace, adjustConnect, closeGap, placed. A
		/// delete runs closeDeleteGap, closeDeleteGapEnd, placed. A move runs move, then selected,
		/// which stops the timer so the unit follows the mouse. Several if blocks run in one tick,
		/// so a step set early can be acted on later in the same tick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			int iPixels = 4;
			
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.closeDeleteGap)
			{
				this.shiftAdjcentUnits(0, ConfigUnitsPlaced.placementStep.closeDeleteGapEnd);
			}
			
			// Stops the timer and fixes the dragged unit at the cursor once the neighbours have
			// closed the gap left by a move.
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.selected) 
			{
				unitBeingPlaced.iX			= this.iX;
				unitBeingPlaced.iY			= this.iY;
				
				
				this.timer1.Enabled = false;
				this.unitBeingPlaced.dRungIndex = this.getArrowPosition();
			}
			
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.move)
			{
				this.shiftAdjcentUnits(0, ConfigUnitsPlaced.placementStep.selected);
			}

			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.closeGap)
			{
				this.shiftAdjcentUnits(0, ConfigUnitsPlaced.placementStep.placed);
			}
			
			if (unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.adjustConnect)
			{
				// Final slide: the new unit moves 1 pixel per tick from its 15-pixel offset onto
				// its slot position, then the neighbours close the 30-pixel room.
				this.adjustX(1, 0, ConfigUnitsPlaced.placementStep.closeGap, this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex]);
			}
			else if (unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.adjustYPlace)
			{
				// Lowers the unit 1 pixel per tick to y 70 - 59 + 41 = 52, where it sits on the
				// rail.
				iPixels = 1;
				if (this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY < 70 - Config.iUnitHeight + 41)
				{
					if (this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY + iPixels < 70 - Config.iUnitHeight + 41)
						this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY += iPixels;
					else
					{
						this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY = 70 - Config.iUnitHeight + 41;
						this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.adjustConnect;
					}
				}
				else
				{
					this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.adjustConnect;
				}
			}
			else if (unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.adjustYBounce)
			{
				// Lifts the unit by 4 pixels per tick to y 70 - 59 + 30 = 41, after which
				// adjustYPlace lowers it.
				if(this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY > 70 - Config.iUnitHeight + 30)
				{
					if (this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY - iPixels > 70 - Config.iUnitHeight + 30)
						this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY -= iPixels;
					else
					{
						this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex].iY = 70 - Config.iUnitHeight + 30;
						this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.adjustYPlace;
					}
				}
				else
				{
					this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.adjustYPlace;
				}
			}
			else if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.adjustX)
			{
				//If this is not the first unit
				if(this.unitBeingPlaced.dRungIndex > 1)
				{
					// A unit after the CPU stops 15 pixels right of its slot, leaving
					// adjustConnect a visible slide left; the CPU goes straight to its slot.
					this.adjustX(iPixels, 15, ConfigUnitsPlaced.placementStep.adjustYBounce, this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex]);
				}
				else
				{
					this.adjustX(iPixels, 0, ConfigUnitsPlaced.placementStep.adjustYBounce, this.dictUnitsPlaced[this.unitBeingPlaced.dRungIndex]);
				}
			}
			else if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.makeRoom)
			{
				// Units after the new slot slide to 30 pixels right of their own slot positions,
				// opening space.
				this.shiftAdjcentUnits(30, ConfigUnitsPlaced.placementStep.adjustX);
			}
			
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.closeDeleteGapEnd)
			{
				unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;
			}
			
			if(unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.placed) 
			{
				// Animation ends with the dropped unit highlighted.
				this.bHighlitePlacedUnit = true;
				this.timer1.Enabled = false;
			}

			this.Invalidate();
		}

		/// <summary>
		/// Smallest whole rung index among the given units, with the fraction dropped; 1000 for an
		/// empty dictionary.
		/// </summary>
		public static int getLowestUnitNumber(Dictionary<double, ConfigUnitsPlaced> inputDictUnitsPlaced)
		{
			int iRung = 1000;
			foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in inputDictUnitsPlaced)
			{
				ConfigUnitsPlaced unit = kvp.Value;
				if ((int)unit.dRungIndex < iRung) iRung = (int)unit.dRungIndex;  
			}
			return iRung;
		}

		/// <summary>
		/// Slides, by 4 pixels a call, every placed unit in slots 2 to 6 whose index is above
		/// unitBeingPlaced.dRungIndex toward its slot position plus iPixels. When no such unit
		/// exists or none moved on this call, the step becomes inputStep on unitBeingPlaced and on
		/// every placed unit. Example: with index 1 set before a delete, all of slots 2 to 6 close
		/// up.
		/// </summary>
		private void shiftAdjcentUnits(int iPixels, ConfigUnitsPlaced.placementStep inputStep)
		{
			int iPixelsMove = 4;
			bool bDone = false;
			bool bWorked = false; //It only counts if we actually moved.
			
			for (int i = 6; i >=2; i --)
			{
				if(unitBeingPlaced.dRungIndex < i)
				{
					if(this.dictUnitsPlaced.ContainsKey(i))
					{
						bDone = true;
						int iX = this.dictUnitsPlaced[i].iX;
						// The step passed is the current one, so a unit reaching its target does
						// not change the shared step.
						this.adjustX(iPixelsMove, iPixels, this.unitBeingPlaced.myStep, this.dictUnitsPlaced[i]);
						if(this.dictUnitsPlaced[i].iX != iX) bWorked = true;
					}
				}
			}
			
			if(!bDone || !bWorked)
			{
				unitBeingPlaced.myStep = inputStep;
				foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
				{
					kvp.Value.myStep = inputStep;
				}
			}
		}

		/// <summary>
		/// Moves a unit's centre by up to iUnitsToMove pixels toward 71 + 76 * rung - 38 + iOffset,
		/// snapping onto the target instead of overshooting. Example: rung 2 with offset 15 targets
		/// 200. On the snapping call nextStep goes to that unit's own myStep; once the unit is
		/// already on target, nextStep goes to unitBeingPlaced.myStep. Returns the area spanning
		/// the unit and the pixels it just left, or an empty rectangle when it did not move.
		/// </summary>
		private Rectangle adjustX(int iUnitsToMove, int iOffset, ConfigUnitsPlaced.placementStep nextStep, ConfigUnitsPlaced inputUnit)
		{
			Rectangle r = new Rectangle();
			
			if (inputUnit.iX > (71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset)
			{
				if (inputUnit.iX - iUnitsToMove > (71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset)
				{
					inputUnit.iX -= iUnitsToMove;
				}
				else
				{
					inputUnit.iX = (int)(71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset;
					inputUnit.myStep = nextStep;
				}

				r = new Rectangle(inputUnit.iX - Config.iUnitWidth/2, inputUnit.iY,
					Config.iUnitWidth + iUnitsToMove, iUnitHeight);

            }
			else if (inputUnit.iX < (71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset)
			{
				if (inputUnit.iX + iUnitsToMove < (71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset)
				{
					inputUnit.iX += iUnitsToMove;
				}
				else
				{
					inputUnit.iX = (int)(71 + Config.iUnitWidth * inputUnit.dRungIndex) - Config.iUnitWidth/2 + iOffset;
					inputUnit.myStep = nextStep;
				}

				r = new Rectangle(inputUnit.iX - Config.iUnitWidth/2 - iUnitsToMove, inputUnit.iY, Config.iUnitWidth + iUnitsToMove, iUnitHeight);
            }
			else
			{
				this.unitBeingPlaced.myStep = nextStep;
			}
			
			return r;
		}

		/// <summary>
		/// Removes a unit and its connections, empties the grid, then shifts later IO units left
		/// one slot, lowest first so each target is free. Deleting 3 moves 4, 5 and 6 to 3, 4 and
		/// 5. Removing the CPU at 1 shifts nothing. Connection keys are renamed through
		/// unitAttributesMove as each unit changes slot.
		/// </summary>
		private void deleteUnit(double dUnit)
		{
			unitAttributesDelete((int)dUnit);
			this.dataTable1.Rows.Clear();
			
			bHighlitePlacedUnit = false;

			if (dUnit != 1)
			{
				if (dUnit < 3 && this.dictUnitsPlaced.ContainsKey(3))
				{
					unitAttributesMove(this.dictUnitsPlaced[3], 3, 2);
				}
				if (dUnit < 4 && this.dictUnitsPlaced.ContainsKey(4))
				{
					unitAttributesMove(this.dictUnitsPlaced[4], 4, 3);
				}
				if (dUnit < 5 && this.dictUnitsPlaced.ContainsKey(5))
				{
					unitAttributesMove(this.dictUnitsPlaced[5], 5, 4);
				}
				if (dUnit < 6 && this.dictUnitsPlaced.ContainsKey(6))
				{
					unitAttributesMove(this.dictUnitsPlaced[6], 6, 5);
				}
			}
		}

		

		/// <summary>
		/// Fills the grid with the connections of the highlighted unit, one row per key in its
		/// list, then sorts by pin. Each row shows the key, source, type and pin, with Used ticked
		/// when the connection is used in a cell or a remote definition.
		/// </summary>
		private void updateDataGrid()
		{
			this.dataTable1.Rows.Clear();
			ConfigUnitsPlaced unit = this.dictUnitsPlaced[this.dPlacedUnitToHighlite];
			for (int i = 0; i < unit.alKeysToConnections.Count; i ++)
			{
				connection conn = connection.transferConnDataOnly( this.dictConnsLocal.GetConn((string)unit.alKeysToConnections[i]) );
				
				DataRow row=dataTable1.NewRow();

				row["colName"] = (string)unit.alKeysToConnections[i];
				row["colSource"] = connection.getDataSourcesString(conn.dataSource);
				row["colType"] = connection.getDataTypesString(conn.dataType);
				row["colPin"] = conn.PinName;
				bool bUsed = false;
				if(conn.bUsedInCell || conn.bUsedInRemoteDef) bUsed = true;
				row["colUsed"] = bUsed;

				this.dataTable1.Rows.Add(row);
			}

			this.dataGridView1.Sort(this.dataGridView1.Columns["tagPin"], System.ComponentModel.ListSortDirection.Ascending);
		}
		
				

		/// <summary>
		/// Designer-wired handler that stores the current editing text box and subscribes to its
		/// text changes.
		/// </summary>
		private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			this.editingControl = (DataGridViewTextBoxEditingControl)e.Control;
			this.editingControl.TextChanged += new EventHandler(editingControl_TextChanged);
		}
		
		private void editingControl_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Repaints the whole form after a resize.
		/// </summary>
		private void Config_Resize(object sender, System.EventArgs e)
		{
			this.Refresh();
		}

		private void Config_Enter(object sender, System.EventArgs e)
		{
			this.dataGridView1.Refresh();
		}

		private void Config_Activated(object sender, System.EventArgs e)
		{
			this.dataGridView1.Refresh();
		}

		/// <summary>
		/// Every press first tries to commit a pending grid name edit; if that fails validation,
		/// nothing else happens. Right-click cancels a palette selection. Left-click while idle
		/// records which icon or palette type was pressed, for MouseUp to confirm, or selects a
		/// placed unit and shows its connections.
		/// </summary>
		private void Config_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			

			if (this.dataGridCommitChanges())
			{
				if (e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					foreach(KeyValuePair<ConfigUnitsPlaced.unitTypes, ConfigUnit> kvp in this.dictConfigUnits)
					{
						if(kvp.Value.bSelected)
						{
							kvp.Value.bSelected = false;
							unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;
							this.Invalidate();
						}
					}
					this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;
				}
				
				if (e.Button == System.Windows.Forms.MouseButtons.Left && !timer1.Enabled)
				{
					foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
					{
						#region DeleteUnit
						int iWidth = 19;
						int iDeleteX = kvp.Value.iX - 10 - iWidth + iUnitWidth/2;
						int iDeleteY = kvp.Value.iY + 5;
						#endregion
						#region Move Unit
						int iMoveWidth = 23;
						int iMoveHeight = 19;
						int iMoveX = kvp.Value.iX - 45 - iMoveWidth + iUnitWidth/2;
						int iMoveY = kvp.Value.iY + 5;
						#endregion
						//Delete Icon
						if (iX >= iDeleteX && iX  <=iDeleteX + iWidth && iY >= iDeleteY && iY <= iDeleteY + iWidth)
						{
							dUnitToDelete = kvp.Value.dRungIndex;
						}
						else if (iX >= iMoveX && iX  <=iMoveX + iMoveWidth && iY >= iMoveY && iY <= iMoveY + iMoveHeight)
						{
							dUnitToMove = kvp.Value.dRungIndex;
						}
						else if (iX >= kvp.Value.iX - iUnitWidth/2 && iX <= (kvp.Value.iX - iUnitWidth/2) + iUnitWidth && iY >= kvp.Value.iY && iY <= kvp.Value.iY + iUnitHeight)
						{
							this.dPlacedUnitToHighlite = kvp.Value.dRungIndex;

							this.bHighlitePlacedUnit = true;
							updateDataGrid();
						}
					}

					foreach(KeyValuePair<ConfigUnitsPlaced.unitTypes, ConfigUnit> kvp in this.dictConfigUnits)
					{
						if (this.iX >= kvp.Value.iX && this.iX  <= kvp.Value.iX + iUnitWidth && this.iY >= kvp.Value.iY && this.iY <= kvp.Value.iY + iUnitHeight )
						{
							sUnitConsideringSelecting = ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(kvp.Key);
							this.bHighlitePlacedUnit = false;
							// Rung -1 hides the dragged unit until MouseUp selects this type.
							this.unitBeingPlaced.dRungIndex = -1;
						}
					}
					
					this.Invalidate();
				}
			} //dataGridCommitChanges
		}  //Config_MouseDown

		/// <summary>
		/// Acts on a release. A click on the highlighted unit refreshes the grid, and a release on
		/// the same delete or move icon that was pressed starts that action. A release on the same
		/// palette type toggles its selection, and a release elsewhere while a type is selected
		/// places the unit. Pressed-state fields are reset at the end.
		/// </summary>
		private void Config_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool bOnDelete = false;
			bool bOnMove = false;
			foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
			{
				if(this.unitBeingPlaced.myStep != ConfigUnitsPlaced.placementStep.selected)
				{
					#region Delete Icon
					int iWidthD = 19;
					int iDeleteX = kvp.Value.iX - 10 - iWidthD + iUnitWidth/2;
					int iDeleteY = kvp.Value.iY + 5;
					if (this.iX >= iDeleteX && this.iX  <=iDeleteX + iWidthD && this.iY >= iDeleteY && this.iY <= iDeleteY + iWidthD)
					{
						// The release is on a delete icon but not the pressed one, so the next
						// unit is checked.
						if (this.dUnitToDelete != kvp.Value.dRungIndex) continue;
						
						bOnDelete = true;
						break;
					}
					#endregion
					#region Move Icon
					int iMoveWidth = 23;
					int iMoveHeight = 19;
					int iMoveX = kvp.Value.iX - 45 - iMoveWidth + iUnitWidth/2;
					int iMoveY = kvp.Value.iY + 5;
					if (this.iX >= iMoveX && this.iX  <=iMoveX + iMoveWidth && this.iY >= iMoveY && this.iY <= iMoveY + iMoveHeight)
					{
						if (this.dUnitToMove != kvp.Value.dRungIndex) continue;
						
						bOnMove = true;						
						break;
					}
					#endregion					
					else if (this.iX >= kvp.Value.iX - iUnitWidth/2 && this.iX <= (kvp.Value.iX - iUnitWidth/2) + iUnitWidth && this.iY >= kvp.Value.iY && this.iY <= kvp.Value.iY + iUnitHeight
						&& this.bHighlitePlacedUnit && this.dPlacedUnitToHighlite == kvp.Value.dRungIndex)
					{
						updateDataGrid();
						this.dataGridView1.Refresh();
					}
				}
			}

			bool bOnFromConfig = false;
			// While dragging, a release anywhere places the unit, unless it lands on the pressed
			// palette type below.
			if(this.unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.selected) 
			{
				bOnFromConfig = true;
			}
			
			foreach(KeyValuePair<ConfigUnitsPlaced.unitTypes, ConfigUnit> kvp in this.dictConfigUnits)
			{
				if (this.iX >= kvp.Value.iX && this.iX  <= kvp.Value.iX + iUnitWidth && this.iY >= kvp.Value.iY && this.iY <= kvp.Value.iY + iUnitHeight )
				{	
					if(this.sUnitConsideringSelecting.CompareTo(ConfigUnitsPlaced.getUnitTypesTextFromUnitTypes(kvp.Key)) == 0)
					{
						bOnFromConfig = false;

						// Releasing on an unselected type picks it up; releasing on the selected
						// type puts it back.
						if(!kvp.Value.bSelected)
						{
							kvp.Value.bSelected = true;
							this.selectUnit(kvp.Key);
						}
						else
						{
							kvp.Value.bSelected = false;
							unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;
						}
							
						this.dataTable1.Rows.Clear();
						this.dataGridView1.Refresh();
					}
				}
				else
				{
					if(kvp.Value.bSelected)
					{
						kvp.Value.bSelected = false;
					}
				}
			}

			// Placing waits for any running animation to finish.
			if(bOnFromConfig && !this.timer1.Enabled) this.placeUnit();

			ConfigUnitsPlaced unitBackup;
			if (bOnMove)
			{
				#region move the unit
				// Moving saves a copy of the unit and its connections, deletes the unit from the
				// rail, and makes the copy the dragged unit. The timer then closes the gap, and
				// the unit follows the mouse until dropped.
				unitBackup		= ConfigUnitsPlaced.transferConfigUnitsPlacedDataOnly(this.dictUnitsPlaced[this.dUnitToMove], -1);
				this.unitBeingPlaced.dRungIndex = 1;
				this.alMovingConns = new ArrayList();
				this.alMovingKeys = new ArrayList();
				for(int i = 0; i < unitBackup.alKeysToConnections.Count; i ++)
				{
					this.alMovingConns.Add(this.dictConnsLocal.GetConn((string)unitBackup.alKeysToConnections[i]) );
					this.alMovingKeys.Add(unitBackup.alKeysToConnections[i]);
				}
				this.deleteUnit(this.dUnitToMove);
				this.bHighlitePlacedUnit = false;
				this.unitBeingPlaced			= unitBackup;
				this.unitBeingPlaced.myStep		= ConfigUnitsPlaced.placementStep.move;
				this.timer1.Enabled				= true;
				this.bShowToolTip = false;
				#endregion
			}
			
			if (bOnDelete)
			{
				#region	delete unit
				// Index 1 makes shiftAdjcentUnits slide every unit in slots 2 to 6 into its new
				// slot after the delete.
				this.unitBeingPlaced.dRungIndex = 1;
				this.deleteUnit(this.dUnitToDelete);
				this.unitBeingPlaced.myStep = ConfigUnitsPlaced.placementStep.closeDeleteGap;
				this.timer1.Enabled = true;
				#endregion
			}

			this.sUnitConsideringSelecting	= "";
			this.dUnitToDelete				= -1;
			this.dUnitToMove				= -1;
			
			this.Invalidate();

		}

		/// <summary>
		/// Records the cursor. While idle it picks the tooltip text, toggles palette hover flags
		/// and recomputes the arrow slot for a dragged unit. During a move the dragged unit tracks
		/// the cursor even while the timer runs.
		/// </summary>
		private void Config_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.iX = e.X;
			this.iY = e.Y;
			
			if (!timer1.Enabled)
			{
				unitBeingPlaced.iX = this.iX;
				unitBeingPlaced.iY = this.iY;
				
				bool bRepaint = false;
				ArrayList alToRepaint = new ArrayList();


				bool bOnIconMove = false;
				foreach(KeyValuePair<double, ConfigUnitsPlaced> kvp in this.dictUnitsPlaced)
				{
					int iWidth = 19;
					int iDeleteX = kvp.Value.iX - 10 - iWidth + iUnitWidth/2;
					int iDeleteY = kvp.Value.iY + 5;
					//Delete Icon
					if (this.iX >= iDeleteX && this.iX  <=iDeleteX + iWidth && this.iY >= iDeleteY && this.iY <= iDeleteY + iWidth)
					{
						bOnIconMove = true;
						this.sToolTip = "Delete";
					}
					

					//Move Icon
					int iMoveWidth = 23;
					int iMoveHeight = 19;
					int iMoveX = kvp.Value.iX - 45 - iMoveWidth + iUnitWidth/2;
					int iMoveY = kvp.Value.iY + 5;
					if (this.iX >= iMoveX && this.iX  <=iMoveX + iMoveWidth && this.iY >= iMoveY && this.iY <= iMoveY + iMoveHeight)
					{
						bOnIconMove = true;
						this.sToolTip = "Move";
					}
				}

				if (bOnIconMove)
				{
					bShowToolTip = true;
				}
				else
				{
					bShowToolTip = false;
				}

				foreach(KeyValuePair<ConfigUnitsPlaced.unitTypes, ConfigUnit> kvp in this.dictConfigUnits)
				{
					if (e.X >= kvp.Value.iX && e.X <= kvp.Value.iX + iUnitWidth && e.Y >= kvp.Value.iY && e.Y <= kvp.Value.iY + iUnitHeight)
					{
						if (!kvp.Value.bMouseOver)
						{
							kvp.Value.bMouseOver = true;
							bRepaint = true;
							alToRepaint.Add(kvp.Key);
						}
					}
					else
					{
						if (kvp.Value.bMouseOver)
						{
							kvp.Value.bMouseOver = false;
							bRepaint = true;
							alToRepaint.Add(kvp.Key);
						}
					}
				}
				// Invalidates just the palette entries whose hover state changed; the full
				// Invalidate below repaints everything anyway.
				if (bRepaint)
				{
					while(alToRepaint.Count > 0)
					{
						Rectangle r = new Rectangle(this.dictConfigUnits[(ConfigUnitsPlaced.unitTypes)alToRepaint[0]].iX, this.dictConfigUnits[(ConfigUnitsPlaced.unitTypes)alToRepaint[0]].iY, iUnitWidth, iUnitHeight);
						System.Drawing.Region reg = new System.Drawing.Region(r);
						this.Invalidate(reg);
						reg.Dispose();
						alToRepaint.RemoveAt(0);
					}
				}
				
				if (this.unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.selected) 
				{
					this.unitBeingPlaced.dRungIndex = this.getArrowPosition();
				}
				
				this.Invalidate();
			}  //if(!timer1.Enabled)
			
			if(this.unitBeingPlaced.myStep == ConfigUnitsPlaced.placementStep.move)
			{
				this.unitBeingPlaced.iX = this.iX;
				this.unitBeingPlaced.iY = this.iY;
			}
		}
		
		/// <summary>
		/// Returns true when the grid is empty, or when no name cell carries error text and
		/// commitGridChanges succeeds. On the first row with error text it shows that text in a
		/// message box and returns false, which stops OK and mouse presses from acting.
		/// </summary>
		public bool dataGridCommitChanges()
		{
			bool bError = false;
			if (this.dataGridView1.Rows.Count == 0)
			{
				return true;
			}
			for (int r = 0; r < this.dataGridView1.Rows.Count; r++)
			{
				if (this.dataGridView1["TagName", r].ErrorText.CompareTo("") != 0)
				{
					bError = true;
					this.dataGridView1.ReadOnly = true;
					this.dataGridView1.ReadOnly = false;
					
					MessageBox.Show(this, this.dataGridView1["TagName", r].ErrorText, "Tag Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					
					break;
				}
			}
			if (!bError)
			{
				
				if (this.commitGridChanges())
					return true;
			}
			return false;
		}
		

		private void okCancelHelp1_Load(object sender, System.EventArgs e)
		{
		}

		#region DataGrid
		/// <summary>
		/// When a name cell starts editing, the connection under the old name is taken out of
		/// dictConnsLocal and out of the highlighted unit's key list and held in connBeingEdited;
		/// after validation it returns under the new name. A name with error text is left in place.
		/// Type and source are read for every edited cell so ucAddress can check the name against
		/// them.
		/// </summary>
		private void dataGridView1_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			this.cellBeingEdited = this.dataGridView1["tagName", e.RowIndex];
			DataGridViewCell cell = this.dataGridView1["tagType", e.RowIndex];
			dtBeingEdited = connection.convertStringToDataTypes(((string)cell.Value.ToString()).ToString());
			cell = this.dataGridView1["tagSource", e.RowIndex];
			dsBeingEdited = connection.convertStringToDataSources(((string)cell.Value.ToString()).ToString());
			DataGridViewColumn dgvc = this.dataGridView1.Columns["tagName"];
			int iTagName = this.dataGridView1.Columns.IndexOf(dgvc);
			if(e.ColumnIndex == iTagName)
			{
				this.bUpdateKey = true;
				if (this.dictConnsLocal.dict.ContainsKey(this.cellBeingEdited.Value.ToString()) && this.cellBeingEdited.ErrorText.CompareTo("") == 0)
				{
					this.connBeingEdited = this.dictConnsLocal.GetConn((string)this.cellBeingEdited.Value.ToString());
					string strOldUnitAddress = this.cellBeingEdited.Value.ToString();
					this.dictConnsLocal.dict.Remove(strOldUnitAddress);
					int iIndex = this.dictUnitsPlaced[this.dPlacedUnitToHighlite].alKeysToConnections.IndexOf(this.cellBeingEdited.Value.ToString());
					if (iIndex > -1)
					{
						this.dictUnitsPlaced[this.dPlacedUnitToHighlite].alKeysToConnections.RemoveAt(iIndex);
					}
				}
			}
		}
		
		/// <summary>
		/// The editing control can be reused between cells, so the handler is removed before it is
		/// added, keeping a single KeyPress subscription.
		/// </summary>
		private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);
			e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
		}
		
		/// <summary>
		/// Passes each key press in the editor to ucAddress.gridKeyPressed along with the working
		/// connections.
		/// </summary>
		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
			ucAddress.gridKeyPressed(this.dictConnsLocal, this.dataGridView1, e, this.cellBeingEdited, (DataGridViewTextBoxEditingControl)sender, false, true);
		}
		
		/// <summary>
		/// End of edit and value changes both run the same commit.
		/// </summary>
		private void dataGridView1_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			commitGridChanges();
		}

		private void dataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			commitGridChanges();
		}

		/// <summary>
		/// Returns true at once when no name edit is pending. Otherwise a ucAddress validates and
		/// applies the new name through dgvUpdate, and on success the new name is added to the
		/// highlighted unit's key list. Its dictUpdated event is handled by
		/// myUCAddress_dictUpdated, which re-adds the held connection.
		/// </summary>
		private bool commitGridChanges()
		{
			if (this.bUpdateKey)
			{
				ucAddress myUCAddress = new ucAddress();
				myUCAddress.setInitData(this.Form1Parent);
				myUCAddress.dictUpdated += new delegateDictUpdated(myUCAddress_dictUpdated);
				if(myUCAddress.dgvUpdate(this.cellBeingEdited.RowIndex, this.dataGridView1, this.dictConnsLocal, ref this.bUpdateKey,this.dtBeingEdited, this.dsBeingEdited, this, true, ref bErrorExists))
				{
					this.addConnWithChangedNameToDictUnitsPlaced();
					return true;
				}
			}
			else { return true;}
			return false;
		}

		/// <summary>
		/// Stores the held connection under the cell's edited text and clears the hold so it is
		/// added only once.
		/// </summary>
		private void myUCAddress_dictUpdated()
		{
			if (this.connBeingEdited != null)
			{
				this.dictConnsLocal.dict[this.cellBeingEdited.EditedFormattedValue.ToString()] = this.connBeingEdited;
				this.connBeingEdited = null;
			}
		}

		private void addConnWithChangedNameToDictUnitsPlaced()
		{
			// The new name is appended, so the key list order changes; updateDataGrid sorts rows
			// by pin regardless.
			this.dictUnitsPlaced[this.dPlacedUnitToHighlite].alKeysToConnections.Add(this.cellBeingEdited.EditedFormattedValue.ToString());
		}
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// Both fonts are created by this form, so it disposes them here.
				myPenFont.Dispose();
				myLabelFont.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.dataSet1 = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.colName = new System.Data.DataColumn();
			this.colType = new System.Data.DataColumn();
			this.colPin = new System.Data.DataColumn();
			this.colUsed = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.tagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tagSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tagType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tagPin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tagUsed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.okCancelHelp1 = new Renrorio.OKCancelHelp();
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 5;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolTip1
			// 
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.ShowAlways = true;
			// 
			// dataSet1
			// 
			this.dataSet1.DataSetName = "NewDataSet";
			this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
									this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
									this.colName,
									this.colType,
									this.colPin,
									this.colUsed,
									this.dataColumn1});
			this.dataTable1.TableName = "Table1";
			// 
			// colName
			// 
			this.colName.ColumnName = "colName";
			// 
			// colType
			// 
			this.colType.ColumnName = "colType";
			// 
			// colPin
			// 
			this.colPin.ColumnName = "colPin";
			// 
			// colUsed
			// 
			this.colUsed.ColumnName = "colUsed";
			this.colUsed.DataType = typeof(bool);
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "colSource";
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right);
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.tagName,
									this.tagSource,
									this.tagType,
									this.tagPin,
									this.tagUsed});
			this.dataGridView1.DataMember = "Table1";
			this.dataGridView1.DataSource = this.dataSet1;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView1.Location = new System.Drawing.Point(604, 44);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.RowTemplate.Height = 24;
			this.dataGridView1.Size = new System.Drawing.Size(369, 410);
			this.dataGridView1.TabIndex = 120;
			this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
			this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
			this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
			// 
			// tagName
			// 
			this.tagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tagName.DataPropertyName = "colName";
			this.tagName.HeaderText = "Name";
			this.tagName.Name = "tagName";
			// 
			// tagSource
			// 
			this.tagSource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.tagSource.DataPropertyName = "colSource";
			this.tagSource.HeaderText = "IO";
			this.tagSource.Name = "tagSource";
			this.tagSource.ReadOnly = true;
			this.tagSource.Width = 43;
			// 
			// tagType
			// 
			this.tagType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.tagType.DataPropertyName = "colType";
			this.tagType.HeaderText = "Type";
			this.tagType.Name = "tagType";
			this.tagType.Width = 56;
			// 
			// tagPin
			// 
			this.tagPin.DataPropertyName = "colPin";
			this.tagPin.HeaderText = "Pin";
			this.tagPin.Name = "tagPin";
			this.tagPin.Width = 35;
			// 
			// tagUsed
			// 
			this.tagUsed.DataPropertyName = "colUsed";
			this.tagUsed.HeaderText = "Used";
			this.tagUsed.Name = "tagUsed";
			this.tagUsed.Width = 45;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(120)), ((System.Byte)(120)), ((System.Byte)(120)));
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 473);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(988, 30);
			this.okCancelHelp1.TabIndex = 119;
			this.okCancelHelp1.Load += new System.EventHandler(this.okCancelHelp1_Load);
			// 
			// Config
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(120)), ((System.Byte)(120)), ((System.Byte)(120)));
			this.ClientSize = new System.Drawing.Size(988, 503);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.okCancelHelp1);
			this.Name = "Config";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Config";
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Config_MouseUp);
			this.Activated += new System.EventHandler(this.Config_Activated);
			this.Enter += new System.EventHandler(this.Config_Enter);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Config_MouseDown);
			this.Resize += new System.EventHandler(this.Config_Resize);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Config_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

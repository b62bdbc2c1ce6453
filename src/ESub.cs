/*
 * Holds one entry's data: ESubSWTK entries, motion combo box setup, connected leaf indexes and a
 * new-entry flag. transferDataOnly builds a fresh instance from another's data.
 */
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Renrorio
{
	public class ESub
	{
		public bool bNewESub;

		public ArrayList alSWTKs = new ArrayList();			//	ESubSWTK

		public setupMotionComboBoxes myMotionComboBoxes = new setupMotionComboBoxes();

		public ArrayList alConnectedLeafIndexes = new ArrayList();

		/// <summary>
		/// The result shares the input's alSWTKs list object. Connected leaf indexes are copied
		/// into a new list, so later adds to one side's indexes don't show in the other.
		/// </summary>
		public static ESub transferDataOnly(ESub ESubInput)
		{
			ESub myESub = new ESub();
			myESub.alSWTKs = ESubInput.alSWTKs;

			myESub.bNewESub = ESubInput.bNewESub;

			for (int i = 0; i < ESubInput.alConnectedLeafIndexes.Count; i++)
				myESub.alConnectedLeafIndexes.Add(ESubInput.alConnectedLeafIndexes[i]);
			myESub.myMotionComboBoxes = setupMotionComboBoxes.transferMotionComboBoxesDataOnly(ESubInput.myMotionComboBoxes);

			return myESub;
		}

		public ArrayList getALAttachedSWTKS(Form1 inF1, ESub inESub)
		{
			return null;
		}
	}
}

using System.IO;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Renrorio
{
	public class SubTraverseStatus
	{
		public status myStatus = status.ok;
		public enum status : int
		{
			ok = 1,										//	ok no errors so far
			fileMissing = 2,							//	file does not exist
			circular = 3,								//	file is in parents so it is a circular reference.
			exceedsDepthLimit = 4,						//	file is nested too deep for just one pass
		}

		public string sFileName;					//	So can report what file and what path to get here.
		public ArrayList alCircularPath = new ArrayList();			//	path from where the circular file was found to the top-level.
	}

	public class SubNode
	{
		public int iDepth;
		public string sDirectory = "";
		public string sName = "";
		public int iSubDataNumber = -1;
		public int iCallStackLength = -1;
		public ArrayList alSubNodes = new ArrayList();			//	linked list of files not directories. From Root.Directory + sDirectory + sName
		public ArrayList alParents = new ArrayList();			

		public ArrayList alLoopsInsideOf = new ArrayList();
		public bool bTraversed;
	}

	public class subNameAndObjectsCount
	{
		public string sName = "";
		public int iObjects = -1;
	}
}

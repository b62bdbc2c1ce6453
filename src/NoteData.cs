using System;

namespace Renrorio
{
    public class NoteData
    {
		public bool bLeftUp = false;
		public bool bLeft = false;
		public bool bLeftDown = false;
		public bool bDown = false;
		public bool bRightDown = false;
		public bool bRight = false;
		public bool bRightUp = false;
		public bool bUp = false;
		public String sText = "";
		public String sTextUnformatted = "";

		// This method will take the results of comment preview processor.
		// and produce the compatible NoteData member object of commentPreview.
		public static NoteData getNoteData(commentPreview inputCP, NoteData retND, String sTextUnformatted)
		{
			retND.sTextUnformatted = sTextUnformatted;
			retND.sText = inputCP.sParsedText;
			retND.bLeftUp = inputCP.bLeftUp;
			retND.bLeft = inputCP.bLeft;
			retND.bLeftDown = inputCP.bLeftDown;
			retND.bDown = inputCP.bDown;
			retND.bRightDown = inputCP.bRightDown;
			retND.bRight = inputCP.bRight;
			retND.bRightUp = inputCP.bRightUp;
			retND.bUp = inputCP.bUp;

			return retND;
		}

    }
}

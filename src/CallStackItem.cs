using System.Drawing.Design;
using System.Xml.Schema;
namespace Renrorio
{
    public class CallStackItem
    {
        public int iObject = -1; //must be able to fully qualify the cell so that it can 
        public int iRung = -1;   //be tagged and placed on the callstack for the other coils
        public int iAlLaddersIndex = -1;
        public cell myCell = new cell();
    }
}

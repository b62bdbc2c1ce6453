namespace Renrorio
{
    // one ladder (Form2) linked into a SubWithTagKeys, with the rung, tag and call-stack places it got at download
    public class linkedSub
    {
        public Form2 myF2;
        public bool bNameFileAfterThisLinkedSub = false;

        public ushort iSubNumber = 0;
        public ushort iRungFirstIndex = 0;
        public ushort iRungLastIndex = 0;
        public ushort iTagFirstIndex = 0;
        public ushort iTagCount = 0;
        public ushort iCallStackFirst = 0;
        public ushort iCallStackCount = 0;
        public ushort iCallStackCurrent = 0;
    }
}

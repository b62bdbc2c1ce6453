namespace Renrorio
{
    // counters carried through the rungs of every ladder while a leaf's program is built
    public class programValues
    {
        public int iProgramRungNumber = 0;
        public int iEffectiveOutputRung = 0;
        public int iDrumNumber = 0;
    }
}

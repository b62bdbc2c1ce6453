namespace Renrorio
{
    //used in createActions to track number of bits, U16s, etc. created in the generated ladder logic
    //important since internal renrorio registers are not variables and can not be administered by a
    //defining function or by the compiler.
    //This issue has to be dealt with by taking note of the bits, registers, etc & accounting for their use
    public class elementTagnameCount
    {
        //number of bits,U8,U16,S16,S32,float for input[from] and output[to]

        public byte byNumBitInOrFrom = new byte();
        public byte byNumBitOutOrTo = new byte();

        public byte byNumU8InOrFrom = new byte();
        public byte byNumU8OutOrTo = new byte();

        public byte byNumU16InOrFrom = new byte();
        public byte byNumU16OutOrTo = new byte();

        public byte byNumS16InOrFrom = new byte();
        public byte byNumS16OutOrTo = new byte();

        public byte byNumS32InOrFrom = new byte();
        public byte byNumS32OutOrTo = new byte();

        public byte byNumFloatInOrFrom = new byte();
        public byte byNumFloatOutOrTo = new byte();

        public bool bFirstInBit = true;
        public bool bFirstOutBit = true;

        public bool bFirstInU8 = true;
        public bool bFirstOutU8 = true;

        public bool bFirstInU16 = true;
        public bool bFirstOutU16 = true;

        public bool bFirstInS16 = true;
        public bool bFirstOutS16 = true;

        public bool bFirstInS32 = true;
        public bool bFirstOutS32 = true;

        public bool bFirstInFloat = true;
        public bool bFirstOutFloat = true;

        //first object index [ if in PLC reg F0 & U16 number is 0, next U16 index would be 1 register FP]
        public ushort iFirstToObjectBit = new ushort();
        public ushort iFirstToObjectU8 = new ushort();
        public ushort iFirstToObjectU16 = new ushort();
        public ushort iFirstToObjectS16 = new ushort();
        public ushort iFirstToObjectS32 = new ushort();
        public ushort iFirstToObjectFloat = new ushort();

        public ushort iFirstFromObjectBit = new ushort();
        public ushort iFirstFromObjectU8 = new ushort();
        public ushort iFirstFromObjectU16 = new ushort();
        public ushort iFirstFromObjectS16 = new ushort();
        public ushort iFirstFromObjectS32 = new ushort();
        public ushort iFirstFromObjectFloat = new ushort();
    }
}

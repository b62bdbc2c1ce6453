/*
 * Holds one ushort each for input, output, register, system, remote and temporary data types, plus
 * one for Reference. Every field starts at 65535, which is ushort.MaxValue.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public class dataTypeCounter
    {
        /// <summary>
        /// No member of this class reads or changes these private fields. Adding one to a field at
        /// 65535 wraps it to 0 unless the code runs in a checked context.
        /// </summary>
        ushort InputBit = 65535;
        ushort InputFloat = 65535;
        ushort InputI16 = 65535;
        ushort InputUI16 = 65535;
        ushort InputI32 = 65535;

        ushort OutputBit = 65535;
        ushort OutputFloat = 65535;
        ushort OutputI16 = 65535;
        ushort OutputUI16 = 65535;
        ushort OutputI32 = 65535;

        ushort RegisterBit = 65535;
        ushort RegisterFloat = 65535;
        ushort RegisterI16 = 65535;
        ushort RegisterUI16 = 65535;
        ushort RegisterI32 = 65535;
        ushort RegisterChar = 65535;

        ushort SystemBit = 65535;
        ushort SystemI32 = 65535;

        ushort RemoteBit = 65535;
        ushort RemoteUI16 = 65535;
        ushort RemoteI16 = 65535;
        ushort RemoteI32 = 65535;
        ushort RemoteFloat = 65535;
        ushort RemoteChar = 65535;

        ushort TempI32 = 65535;
        ushort TempFloat = 65535;
        ushort TempUI16 = 65535;

        ushort Reference = 65535;
    }
}

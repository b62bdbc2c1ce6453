/*
 * For each port on the leaf's I/O button, the constructor forms a port letter and item numbers
 * from 1 to NumItems.
 */
namespace Renrorio
{
    class SetupMotion
    {
        public SetupMotion()
        {

        }

        public SetupMotion(Leaf inputLeaf)
        {
            for (int i = 0; i < inputLeaf.ioButton.alPorts.Count; i++ ) {
                port recordPort = (port)inputLeaf.ioButton.alPorts[i];

                // Adding 65 maps PortNum 0 to 'A' and 1 to 'B'.
                char charPort = (char)(recordPort.PortNum + 65);

                for (int j = 1; j < recordPort.NumItems+1; j++) {
                    string.Concat(charPort.ToString(), j.ToString());
                }
            }
        }
    }
}

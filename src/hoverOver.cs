namespace Renrorio
{
    // what the mouse is over on a ladder page
    public class hoverOver
    {
        public enum hoverTypes
        {
            none = 1,
            nothing,
            subInputParameters,
            comment,
            breakPoint
        }

        public hoverTypes hoverType = hoverTypes.none;
        public int iRung = -1;
        public bool bMouseDown = false;
    }
}

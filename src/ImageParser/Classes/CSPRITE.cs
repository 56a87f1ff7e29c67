namespace NES.Classes
{
    using System;
    using System.Drawing;

    /// <summary>
    /// One 8 x 8 sprite at a place on the NES screen, with its sprite palette.
    /// </summary>
    public class CSPRITE
    {
        public const int SIZE = 8;

        private static int nextID = 0;
        private Point location;
        private PALETTE palette;

        public int ID;

        public event Action OnLocationChange;
        public event Action OnPaletteChange;

        public CSPRITE(int x, int y)
        {
            ID = nextID++;
            location = new Point(x, y);
        }

        public Point Location
        {
            get { return location; }
            set
            {
                location = value;
                OnLocationChange?.Invoke();
            }
        }

        public PALETTE Palette
        {
            get { return palette; }
            set
            {
                palette = value;
                OnPaletteChange?.Invoke();
            }
        }
    }
}

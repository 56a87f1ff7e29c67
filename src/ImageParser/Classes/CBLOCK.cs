namespace NES.Classes
{
    using System;
    using System.Drawing;

    /// <summary>
    /// One 16 x 16 block of the 256 x 240 NES screen and the background palette it takes.
    /// </summary>
    public class CBLOCK
    {
        public const int SIZE = 16;

        private PALETTE palette;

        public event Action OnPaletteChange;

        /// <summary>
        /// Its place on the screen, in NES pixels.
        /// </summary>
        public readonly Rectangle Area;

        public CBLOCK(int column, int row)
        {
            Area = new Rectangle(column * SIZE, row * SIZE, SIZE, SIZE);
        }

        /// <summary>
        /// Null when the block has no palette.
        /// </summary>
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

namespace NES.Classes
{
    using System;

    /// <summary>
    /// Four NES colour numbers. Any change raises OnDataChange.
    /// </summary>
    public class PALETTE
    {
        private readonly int[] colors = new int[4];

        public event Action OnDataChange;

        public PALETTE()
        {
            Reset();
        }

        public int this[int i]
        {
            get { return colors[i]; }
            set
            {
                colors[i] = value;
                OnDataChange?.Invoke();
            }
        }

        /// <summary>
        /// Back to the default: black, dark grey, light grey and white.
        /// </summary>
        public void Reset()
        {
            Reset(0x0F, 0x00, 0x10, 0x30);
        }

        public void Reset(int first, int second, int third, int fourth)
        {
            colors[0] = first;
            colors[1] = second;
            colors[2] = third;
            colors[3] = fourth;
            OnDataChange?.Invoke();
        }

        /// <summary>
        /// The place 0 to 3 of colour c in this palette, or -1 when the palette does not hold it.
        /// </summary>
        public int IndexOf(System.Drawing.Color c)
        {
            return Array.FindIndex(colors, n => NESCOLORS.Colors[n].ToArgb() == c.ToArgb());
        }
    }
}

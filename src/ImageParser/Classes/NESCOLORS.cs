namespace NES.Classes
{
    using System;
    using System.Drawing;

    /// <summary>
    /// The 64 colours of the NES picture unit, by colour number 0x00 to 0x3F. Every drawing and
    /// every colour match of the program goes through this table.
    /// </summary>
    public static class NESCOLORS
    {
        public static readonly Color[] Colors = Table(new int[]
        {
            0x545454, 0x001E74, 0x081090, 0x300088, 0x440064, 0x5C0030, 0x540400, 0x3C1800,
            0x202A00, 0x083A00, 0x004000, 0x003C00, 0x00323C, 0x000000, 0x000000, 0x000000,
            0x989698, 0x084CC4, 0x3032EC, 0x5C1EE4, 0x8814B0, 0xA01464, 0x982220, 0x783C00,
            0x545A00, 0x287200, 0x087C00, 0x007628, 0x006678, 0x000000, 0x000000, 0x000000,
            0xECEEEC, 0x4C9AEC, 0x787CEC, 0xB062EC, 0xE454EC, 0xEC58B4, 0xEC6A64, 0xD48820,
            0xA0AA00, 0x74C400, 0x4CD020, 0x38CC6C, 0x38B4CC, 0x3C3C3C, 0x000000, 0x000000,
            0xECEEEC, 0xA8CCEC, 0xBCBCEC, 0xD4B2EC, 0xECAEEC, 0xECAED4, 0xECB4B0, 0xE4C490,
            0xCCD278, 0xB4DE78, 0xA8E290, 0x98E2B4, 0xA0D6E4, 0xA0A2A0, 0x000000, 0x000000,
        });

        private static Color[] Table(int[] rgb)
        {
            return Array.ConvertAll(rgb, c => Color.FromArgb(255, Color.FromArgb(c)));
        }

        /// <summary>
        /// The first colour number whose colour is c, or -1 when c is no NES colour.
        /// </summary>
        public static int IndexOf(Color c)
        {
            return Array.FindIndex(Colors, n => n.ToArgb() == c.ToArgb());
        }
    }
}

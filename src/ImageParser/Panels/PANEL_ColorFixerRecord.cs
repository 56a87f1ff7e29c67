namespace ImageParser.Panels
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;
    using NES.Classes;

    /// <summary>
    /// One colour of the imported picture beside the colour it becomes. A click lets the user
    /// choose that NES colour; it is written into the shared ColorMap entry.
    /// </summary>
    public class PANEL_ColorFixerRecord : Panel
    {
        private readonly ColorMap map;

        public event Action OnChange;

        public PANEL_ColorFixerRecord(ColorMap map)
        {
            this.map = map;
            Size = new Size(230, 20);
            DoubleBuffered = true;
        }

        /// <summary>
        /// The NES colour number of the new colour, or -1 when it is none.
        /// </summary>
        public int Index
        {
            get { return NESCOLORS.IndexOf(map.NewColor); }
        }

        public bool HasIndexMatch
        {
            get { return Index >= 0; }
        }

        /// <summary>
        /// Shows the map entry again after it has been reset.
        /// </summary>
        public void ResetForm()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(map.OldColor))
                e.Graphics.FillRectangle(brush, 0, 0, 40, Height);
            using (SolidBrush brush = new SolidBrush(map.NewColor))
                e.Graphics.FillRectangle(brush, 60, 0, 40, Height);
            e.Graphics.DrawString("->", Font, Brushes.Black, 42, 3);
            string text = HasIndexMatch ? "NES $" + Index.ToString("X2") : "not an NES colour";
            e.Graphics.DrawString(text, Font, HasIndexMatch ? Brushes.Black : Brushes.Red, 104, 3);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            using (DIALOG_NESColor dialog = new DIALOG_NESColor(HasIndexMatch ? Index : 0x0F))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    map.NewColor = NESCOLORS.Colors[dialog.Selected];
                    Invalidate();
                    OnChange?.Invoke();
                }
        }
    }
}

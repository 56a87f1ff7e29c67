namespace ImageParser.Panels
{
    using System.Drawing;
    using System.Windows.Forms;
    using NES.Classes;

    /// <summary>
    /// Shows the four colours of a palette; a click on one lets the user choose its NES colour.
    /// A selected palette is framed.
    /// </summary>
    public class PANEL_Palette : Panel
    {
        private PALETTE palette;
        private bool isSelected;

        public PANEL_Palette()
        {
            DoubleBuffered = true;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                Invalidate();
            }
        }

        public void SetPalette(PALETTE palette)
        {
            this.palette = palette;
            palette.OnDataChange += Invalidate;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (palette == null) return;
            int width = Width / 4;
            for (int i = 0; i < 4; i++)
                using (SolidBrush brush = new SolidBrush(NESCOLORS.Colors[palette[i]]))
                    e.Graphics.FillRectangle(brush, i * width, 0, width, Height);
            if (isSelected)
                using (Pen pen = new Pen(Color.Red, 3))
                    e.Graphics.DrawRectangle(pen, 1, 1, Width - 3, Height - 3);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (palette == null) return;
            int i = System.Math.Min(3, e.X * 4 / Width);
            using (DIALOG_NESColor dialog = new DIALOG_NESColor(palette[i]))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    palette[i] = dialog.Selected;
        }
    }
}

namespace ImageParser
{
    using System.Drawing;
    using System.Windows.Forms;
    using NES.Classes;

    /// <summary>
    /// Shows the 64 NES colours, 16 a row; a click chooses one and closes with OK.
    /// </summary>
    public class DIALOG_NESColor : Form
    {
        private const int CELL = 24;

        public int Selected;

        public DIALOG_NESColor(int current)
        {
            Selected = current;
            Text = "NES Colour";
            ClientSize = new Size(16 * CELL, 4 * CELL);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int n = 0; n < NESCOLORS.Colors.Length; n++)
            {
                Rectangle r = new Rectangle(n % 16 * CELL, n / 16 * CELL, CELL, CELL);
                using (SolidBrush brush = new SolidBrush(NESCOLORS.Colors[n]))
                    e.Graphics.FillRectangle(brush, r);
                if (n == Selected)
                    e.Graphics.DrawRectangle(Pens.Red, r.X + 1, r.Y + 1, CELL - 3, CELL - 3);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int n = e.Y / CELL * 16 + e.X / CELL;
            if (n < 0 || n >= NESCOLORS.Colors.Length) return;
            Selected = n;
            DialogResult = DialogResult.OK;
        }
    }
}

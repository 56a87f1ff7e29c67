namespace ImageParser.Panels
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NES.Classes;

    /// <summary>
    /// One sprite in the sprite list: its number and place, the source pixels its palette covers,
    /// the choice of its sprite palette and a button that deletes it.
    /// </summary>
    public class PANEL_SpriteRecord : Panel
    {
        private const int ZOOM = 4;

        private readonly CSPRITE sprite;
        private readonly ComboBox comboPalette = new ComboBox();
        private readonly Button buttonDelete = new Button();

        public PANEL_SpriteRecord(CSPRITE sprite)
        {
            this.sprite = sprite;
            Size = new Size(210, CSPRITE.SIZE * ZOOM + 4);
            BorderStyle = BorderStyle.FixedSingle;
            DoubleBuffered = true;

            comboPalette.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPalette.Items.AddRange(new object[] { "Palette 1", "Palette 2", "Palette 3", "Palette 4" });
            comboPalette.SelectedIndex = Array.IndexOf(Program.Project.PalettesSprites, sprite.Palette);
            comboPalette.SetBounds(86, 6, 68, 21);
            comboPalette.SelectedIndexChanged += comboPalette_SelectedIndexChanged;

            buttonDelete.Text = "Delete";
            buttonDelete.SetBounds(157, 5, 48, 23);
            buttonDelete.Click += buttonDelete_Click;

            Controls.Add(comboPalette);
            Controls.Add(buttonDelete);
        }

        private void comboPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            sprite.Palette = Program.Project.PalettesSprites[comboPalette.SelectedIndex];
            Invalidate();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (Parent != null) Parent.Controls.Remove(this);
            Program.Project.DeleteSprite(sprite);
            Dispose();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("#" + sprite.ID + "\n" + sprite.Location.X + ", " + sprite.Location.Y, Font, Brushes.Black, 1, 2);
            Rectangle preview = new Rectangle(50, 1, CSPRITE.SIZE * ZOOM, CSPRITE.SIZE * ZOOM);
            e.Graphics.FillRectangle(Brushes.DimGray, preview);
            CIMAGE source = Program.Project.Source;
            if (source == null || sprite.Palette == null) return;
            for (int y = 0; y < CSPRITE.SIZE; y++)
                for (int x = 0; x < CSPRITE.SIZE; x++)
                {
                    Color c = source.GetScreenPixel(sprite.Location.X + x, sprite.Location.Y + y);
                    if (c.IsEmpty || sprite.Palette.IndexOf(c) < 0) continue;
                    using (SolidBrush brush = new SolidBrush(c))
                        e.Graphics.FillRectangle(brush, preview.X + x * ZOOM, preview.Y + y * ZOOM, ZOOM, ZOOM);
                }
        }
    }
}

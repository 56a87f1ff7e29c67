namespace ImageParser
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using NES.Classes;

    /// <summary>
    /// The 256 x 240 NES screen shown twice as large. It paints the source in the chosen view and
    /// takes the clicks that move the source, give blocks palettes and add sprites.
    /// </summary>
    public class PANEL_Main : Panel
    {
        public enum MODE
        {
            SourceOnly,
            BlocksWithSource,
            SpritesWithSource,
            BlockCoverage,
            BlockCompliment,
            BlockComplimentWithSprites,
            AllCoverage,
            AllCompliment
        }

        public const int SCALE = 2;
        public const int WIDTH = 256;
        public const int HEIGHT = 240;

        public MODE Mode = MODE.SourceOnly;
        public PALETTE SelectedPalette;
        public bool IsMovingSourceKeyDown = false;
        public bool IsPaletteKeyDown = false;
        public bool IsNewSpriteKeyDown = false;

        private bool dragging = false;
        private Point dragStart;
        private Point sourceStart;

        public PANEL_Main()
        {
            DoubleBuffered = true;
            BackColor = Color.DimGray;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CPROJECT project = Program.Project;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            if (project.Source != null)
                using (Bitmap screen = Screen())
                    e.Graphics.DrawImage(screen, 0, 0, WIDTH * SCALE, HEIGHT * SCALE);
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;

            if (Mode == MODE.BlocksWithSource)
            {
                using (Pen pen = new Pen(Color.Yellow))
                    foreach (CBLOCK b in project.Blocks)
                    {
                        int palette = System.Array.IndexOf(project.PalettesBackground, b.Palette);
                        if (palette < 0) continue;
                        Rectangle r = new Rectangle(b.Area.X * SCALE, b.Area.Y * SCALE, b.Area.Width * SCALE - 1, b.Area.Height * SCALE - 1);
                        e.Graphics.DrawRectangle(pen, r);
                        e.Graphics.DrawString((palette + 1).ToString(), Font, Brushes.Yellow, r.X + 1, r.Y + 1);
                    }
            }

            if (Mode == MODE.SpritesWithSource || Mode == MODE.BlockComplimentWithSprites)
            {
                using (Pen pen = new Pen(Color.Red))
                    foreach (CSPRITE s in project.Sprites)
                        e.Graphics.DrawRectangle(pen, s.Location.X * SCALE, s.Location.Y * SCALE, CSPRITE.SIZE * SCALE - 1, CSPRITE.SIZE * SCALE - 1);
            }
        }

        /// <summary>
        /// The screen in the chosen view: the source pixels that the view shows, the rest left
        /// clear. A pixel is covered when its colour is in the palette of its block or, for the
        /// All views, of a sprite over it.
        /// </summary>
        private Bitmap Screen()
        {
            CPROJECT project = Program.Project;
            Bitmap screen = new Bitmap(WIDTH, HEIGHT, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int[] pixels = new int[WIDTH * HEIGHT];
            for (int y = 0; y < HEIGHT; y++)
                for (int x = 0; x < WIDTH; x++)
                {
                    Color c = project.Source.GetScreenPixel(x, y);
                    if (c.IsEmpty) continue;
                    bool covered = false;
                    if (Mode >= MODE.BlockCoverage)
                    {
                        PALETTE p = project.BlockAt(x, y).Palette;
                        covered = p != null && p.IndexOf(c) >= 0;
                    }
                    if (!covered && Mode >= MODE.AllCoverage)
                        foreach (CSPRITE s in project.Sprites)
                            if (s.Palette != null && new Rectangle(s.Location, new Size(CSPRITE.SIZE, CSPRITE.SIZE)).Contains(x, y) && s.Palette.IndexOf(c) >= 0)
                                covered = true;

                    bool shown;
                    switch (Mode)
                    {
                        case MODE.BlockCoverage:
                        case MODE.AllCoverage:
                            shown = covered;
                            break;
                        case MODE.BlockCompliment:
                        case MODE.BlockComplimentWithSprites:
                        case MODE.AllCompliment:
                            shown = !covered;
                            break;
                        default:
                            shown = true;
                            break;
                    }
                    if (shown) pixels[y * WIDTH + x] = c.ToArgb();
                }
            System.Drawing.Imaging.BitmapData data = screen.LockBits(new Rectangle(0, 0, WIDTH, HEIGHT),
                System.Drawing.Imaging.ImageLockMode.WriteOnly, screen.PixelFormat);
            for (int y = 0; y < HEIGHT; y++)
                System.Runtime.InteropServices.Marshal.Copy(pixels, y * WIDTH, data.Scan0 + y * data.Stride, WIDTH);
            screen.UnlockBits(data);
            return screen;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            CPROJECT project = Program.Project;
            int x = e.X / SCALE;
            int y = e.Y / SCALE;
            if (x < 0 || y < 0 || x >= WIDTH || y >= HEIGHT) return;

            if (IsMovingSourceKeyDown && project.Source != null)
            {
                dragging = true;
                dragStart = e.Location;
                sourceStart = project.Source.Location;
            }
            else if (IsPaletteKeyDown)
            {
                project.BlockAt(x, y).Palette = SelectedPalette;
            }
            else if (IsNewSpriteKeyDown)
            {
                CSPRITE s = new CSPRITE(x, y);
                s.Palette = project.PalettesSprites[0];
                s.OnLocationChange += Invalidate;
                s.OnPaletteChange += Invalidate;
                project.AddSprite(s);
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!dragging || !IsMovingSourceKeyDown || Program.Project.Source == null) return;
            Program.Project.Source.Location = new Point(sourceStart.X + (e.X - dragStart.X) / SCALE,
                sourceStart.Y + (e.Y - dragStart.Y) / SCALE);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }
    }
}

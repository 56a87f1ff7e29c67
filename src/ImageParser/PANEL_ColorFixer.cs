namespace ImageParser
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// The Color Fixer's preview: the picture drawn twice as large through the colour map.
    /// </summary>
    public class PANEL_ColorFixer : Panel
    {
        private Bitmap image;
        private ColorMap[] colorMap;

        public PANEL_ColorFixer()
        {
            DoubleBuffered = true;
            BackColor = Color.DimGray;
        }

        public void SetImage(Bitmap image)
        {
            this.image = image;
            Invalidate();
        }

        public void SetColorMap(ColorMap[] colorMap)
        {
            this.colorMap = colorMap;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image == null) return;
            using (ImageAttributes attributes = new ImageAttributes())
            {
                if (colorMap != null) attributes.SetRemapTable(colorMap, ColorAdjustType.Bitmap);
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                e.Graphics.DrawImage(image, new Rectangle(0, 0, image.Width * 2, image.Height * 2),
                    0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}

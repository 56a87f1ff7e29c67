namespace NES.Classes
{
    using System;
    using System.Drawing;

    /// <summary>
    /// The source picture and its place on the NES screen, in NES pixels.
    /// </summary>
    public class CIMAGE
    {
        private Point location;
        private readonly int[] pixels;

        public Bitmap IMAGE;

        public event Action OnLocationChange;

        public CIMAGE(Bitmap image)
        {
            IMAGE = image;
            pixels = new int[image.Width * image.Height];
            System.Drawing.Imaging.BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            for (int row = 0; row < image.Height; row++)
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + row * data.Stride, pixels, row * image.Width, image.Width);
            image.UnlockBits(data);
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

        /// <summary>
        /// The source colour at screen pixel (x, y), or an empty colour where the picture does not
        /// reach.
        /// </summary>
        public Color GetScreenPixel(int x, int y)
        {
            x -= location.X;
            y -= location.Y;
            if (x < 0 || y < 0 || x >= IMAGE.Width || y >= IMAGE.Height) return Color.Empty;
            return Color.FromArgb(pixels[y * IMAGE.Width + x]);
        }
    }
}

using System.Drawing;
using ImgParser;
using Xunit;

namespace ImageParser.Tests
{
    public class ImgParserTests
    {
        [Fact]
        public void HistogramCountsEachGreyLevel()
        {
            Bitmap bmp = new Bitmap(4, 2);
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 2; y++)
                    bmp.SetPixel(x, y, x == 0 ? Color.FromArgb(100, 100, 100) : Color.White);
            int[] histogram = new TwoDimImage(bmp).Histogram;
            Assert.Equal(2, histogram[100]);
            Assert.Equal(6, histogram[255]);
        }
    }
}

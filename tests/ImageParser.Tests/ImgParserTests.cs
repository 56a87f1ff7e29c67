/*
 * Tests the ImgParser image, mesh and menu code on small made-up pictures, drawn in memory or
 * saved to temporary files, by checking counts, coordinates and pixel values. Shape draws the
 * standard picture, and Clicks traces an outline around its grey rectangle that the mesh tests
 * pass to MeshImage or GetOutline. Private and Click use reflection to load the parser's
 * non-public image fields and then run a menu handler as if it were clicked. Handlers that open a
 * window are checked through the last matching form in Application.OpenForms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImgParser;
using Xunit;

namespace Tests
{
    public class ImgParserTests
    {
        /// <summary>
        /// White, with a grey (128) rectangle from (40, 40) to (160, 110) and a dark (60) square
        /// from (90, 60) to (120, 90) inside it.
        /// </summary>
        static Bitmap Shape(int left)
        {
            // The 200 x 150 size comes back as the size of the z projection.
            Bitmap bmp = new Bitmap(200, 150, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // The width 160 - left keeps the right edge at x = 160 for any left; with left =
                // 40 the rectangle is 120 by 70 pixels, which is 12 x 7 elements of size 10.
                g.FillRectangle(new SolidBrush(Color.FromArgb(128, 128, 128)), left, 40, 160 - left, 70);
                // The dark square is filled after the grey rectangle, so it replaces the grey
                // inside it.
                g.FillRectangle(new SolidBrush(Color.FromArgb(60, 60, 60)), 90, 60, 30, 30);
            }
            return bmp;
        }

        /// <summary>
        /// The outline as Select outline records it: each click snapped to the border, then the
        /// first point again to close it.
        /// </summary>
        static Line Clicks(ImgParser.Image image, int left)
        {
            Line outline = new Line();
            // Each click lies three pixels inside a corner of the grey rectangle, taken in order
            // around it; with left = 40 they are (43, 43), (157, 43), (157, 107) and (43, 107).
            foreach (Point p in new[] { new Point(left + 3, 43), new Point(157, 43), new Point(157, 107), new Point(left + 3, 107) })
                outline.PointList.Add(image.GetBorderPoint(image.Normalize(p.X, p.Y), 5));
            outline.PointList.Add(outline.StartPoint);
            return outline;
        }

        /// <summary>
        /// Sets the field only when value is not null and returns the field either way, so one call
        /// both reads and writes; a null can't be stored this way.
        /// </summary>
        static object Private(object target, string name, object value = null)
        {
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (value != null) field.SetValue(target, value);
            return field.GetValue(target);
        }

        /// <summary>
        /// The handler gets the target itself as sender and EventArgs.Empty, as a menu click would
        /// pass.
        /// </summary>
        static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }

        static string[] SliceFiles(int count)
        {
            // A new folder for each call keeps the slice files of separate tests apart.
            string dir = Path.Combine(Path.GetTempPath(), "imgparser-slices-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string[] files = new string[count];
            for (int i = 0; i < count; i++)
            {
                files[i] = Path.Combine(dir, "slice" + i + ".bmp");
                // Every slice is the same picture, so the 3D results are whole multiples of one
                // slice's.
                Shape(40).Save(files[i], ImageFormat.Bmp);
            }
            return files;
        }

        [Fact]
        public void HistogramCountsEachGreyLevel()
        {
            // Column 0 is grey 100 in both rows (2 pixels) and the other three columns are white
            // (6 pixels), 8 pixels in all.
            Bitmap bmp = new Bitmap(4, 2);
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 2; y++)
                    bmp.SetPixel(x, y, x == 0 ? Color.FromArgb(100, 100, 100) : Color.White);
            int[] histogram = new TwoDimImage(bmp).Histogram;
            Assert.Equal(2, histogram[100]);
            Assert.Equal(6, histogram[255]);
            Assert.Equal(8, histogram.Sum());
        }

        [Fact]
        public void GradientPointsFromDarkToLight()
        {
            // The left three columns are black and the right three white, so the step lies between
            // x = 2 and x = 3.
            Bitmap bmp = new Bitmap(6, 6);
            for (int x = 0; x < 6; x++)
                for (int y = 0; y < 6; y++)
                    bmp.SetPixel(x, y, x < 3 ? Color.Black : Color.White);
            TwoDimImage image = new TwoDimImage(bmp);
            double grad = 0;
            Direction direct = new Direction();
            // At (2, 3), beside the step, the test expects a gradient of 4 * 255 pointing along
            // +x, from dark toward light.
            image.GetGradient(2, 3, ref grad, ref direct);
            Assert.Equal(4 * 255, grad, 6);
            Assert.Equal(1, direct.X, 6);
            Assert.Equal(0, direct.Y, 6);
            // At x = 0 the pixel and its neighbour are both black, so no gradient is expected.
            image.GetGradient(0, 3, ref grad, ref direct);
            Assert.Equal(0, grad, 6);
        }

        [Fact]
        public void TracedShapeMeshesIntoSquaresWithTheirZones()
        {
            TwoDimImage image = new TwoDimImage(Shape(40));
            image.Outline = Clicks(image, 40);
            image.ElementSize = 10;
            // Grey levels 101 to 255 go to zone 1 and 0 to 100 keep zone 0 from the new table, so
            // dark 60 falls in zone 0 and grey 128 in zone 1.
            for (int g = 101; g < 256; g++)
                image.MaterialZoneTable[g] = 1;
            image.MaterialZoneNo = 2;
            image.MeshImage();

            // 120 / 10 = 12 columns and 70 / 10 = 7 rows give 84 elements on a grid of 13 x 8 =
            // 104 nodes.
            Assert.Equal(12 * 7, image.ElementList.Count);
            Assert.Equal(13 * 8, image.NodeList.Count);
            foreach (int[] element in image.ElementList)
            {
                // Node 0 of each element is its corner and node 2 lies one element further along
                // x; index 4 holds the zone.
                GrayPoint corner = (GrayPoint)image.NodeList[element[0]];
                Assert.InRange(corner.X, 40, 150);
                Assert.InRange(corner.Y, 40, 100);
                Assert.Equal(corner.X + 10, ((GrayPoint)image.NodeList[element[2]]).X);
                // The dark square's nine elements fall in zone 0, the rest in zone 1.
                bool dark = corner.X >= 90 && corner.X < 120 && corner.Y >= 60 && corner.Y < 90;
                Assert.Equal(dark ? 0 : 1, element[4]);
            }
        }

        [Fact]
        public void SliceStackMeshesIntoBricksWithTheirSurface()
        {
            ThreeDimImage body = new ThreeDimImage(SliceFiles(3));
            body.ElementSize = 10;
            // No slice has an outline yet, so MeshImage is expected to leave ElementList null.
            body.MeshImage();
            Assert.Null(body.ElementList);

            // The outline goes on slice 1 while meshing starts with slice 2 selected; the test
            // expects slice 2 to still be selected afterwards.
            body.Work2DImgIndex = 1;
            body.GetOutline(Clicks(body.Work2DImg, 40));
            body.Work2DImgIndex = 2;
            body.MeshImage();

            Assert.Equal(2, body.Work2DImgIndex);
            // ElementList holds one list for each of the 3 slices, found through SliceToElement;
            // only slice 1 has bricks, the same 12 x 7 = 84 as the 2D mesh.
            Assert.Equal(3, body.ElementList.Count);
            ArrayList bricks = (ArrayList)body.ElementList[body.SliceToElement[1]];
            Assert.Equal(84, bricks.Count);
            Assert.Empty((ArrayList)body.ElementList[body.SliceToElement[0]]);
            // Two layers of 104 nodes, at z = 1 and z = 2; the first four nodes of each brick are
            // the bottom ones and the next four sit straight above them.
            Assert.Equal(2 * 104, body.NodeList.Count);
            foreach (int[] brick in bricks)
            {
                for (int k = 0; k < 4; k++)
                {
                    GrayPoint bottom = (GrayPoint)body.NodeList[brick[k]];
                    GrayPoint top = (GrayPoint)body.NodeList[brick[k + 4]];
                    Assert.Equal(1, bottom.Z);
                    Assert.Equal(2, top.Z);
                    Assert.Equal(bottom.X, top.X);
                    Assert.Equal(bottom.Y, top.Y);
                }
            }
            // Top and bottom of every brick, and the sides of the 12 x 7 slab.
            Assert.Equal(2 * 84 + 2 * (12 + 7), body.SurfaceElementList.Count);
        }

        [Fact]
        public void ZProjectionAddsTheAttenuationOfEverySlice()
        {
            using (ImgParser.ImageParser parser = new ImgParser.ImageParser())
            {
                // Project3D takes coefficient 2 - g * 3 / 256: white 255 gives 0, grey 128 gives 1
                // and dark 60 gives 2, so across two slices the sums are 20, 100 and 500.
                Private(parser, "threeDImg", new ThreeDimImage(SliceFiles(2)));
                Click(parser, "zProjection3D_Click");
                ImageShowWindow window = Application.OpenForms.OfType<ImageShowWindow>().Last();
                Bitmap projection = (Bitmap)Private(window, "bmp");
                Assert.Equal(new Size(200, 150), projection.Size);
                // White adds 10 a slice, grey 50, dark 250; the darkest sum is the brightest.
                Assert.Equal((int)(20 / 500.0 * 255), projection.GetPixel(5, 5).R);
                // The grey sum 100 scales to (int)(100 / 500.0 * 255) = 51; the dark square's 500,
                // the largest sum, gives 255.
                Assert.Equal((int)(100 / 500.0 * 255), projection.GetPixel(50, 50).R);
                Assert.Equal(255, projection.GetPixel(100, 70).R);

                Click(parser, "xProjection3D_Click");
                window = Application.OpenForms.OfType<ImageShowWindow>().Last();
                // Along x each slice becomes one column, so two slices make a picture 2 wide and
                // 150 high.
                Assert.Equal(new Size(2, 150), ((Bitmap)Private(window, "bmp")).Size);
            }
        }

        [Fact]
        public void AnOpenedGifTakesTheCutsBlackPixels()
        {
            // A unique temporary name keeps separate runs from sharing the file.
            string gif = Path.Combine(Path.GetTempPath(), "imgparser-" + Guid.NewGuid().ToString("N") + ".gif");
            Shape(40).Save(gif, ImageFormat.Gif);
            TwoDimImage image = new TwoDimImage(gif);
            // The bitmap loaded from the GIF must take a black pixel and read it back with red 0.
            image.RawData.SetPixel(50, 50, Color.Black);
            Assert.Equal(0, image.RawData.GetPixel(50, 50).R);
        }

        [Fact]
        public void NodeTableListsTheBodysNodesAfterASliceChange()
        {
            using (ImgParser.ImageParser parser = new ImgParser.ImageParser())
            {
                ThreeDimImage body = new ThreeDimImage();
                body.NodeList = new ArrayList { new GrayPoint(1, 2, 0, 0), new GrayPoint(3, 4, 1, 0) };
                Private(parser, "threeDImg", body);
                // work2DImg holds an unrelated 2D image, yet the node table must list only the
                // body's two nodes.
                Private(parser, "work2DImg", new TwoDimImage(Shape(40)));
                Click(parser, "outputNodes3D_Click");
                DataShowWindow window = Application.OpenForms.OfType<DataShowWindow>().Last();
                Assert.Equal(2, ((System.Data.DataTable)Private(window, "m_dataTable")).Rows.Count);
            }
        }

        [Fact]
        public void XyFigurePointsTurnIntoAxisUnits()
        {
            // The origin is at (10, 110); 100 pixels right is worth 5 units and 100 pixels up is
            // worth 2, so (60, 60), 50 right and 50 up, becomes (2.5, 1.0).
            XYImage figure = new XYImage(new Bitmap(120, 120));
            figure.Origin = new GrayPoint(10, 110);
            figure.XPoint = new GrayPoint(110, 110);
            figure.XAxis = 5;
            figure.YPoint = new GrayPoint(10, 10);
            figure.YAxis = 2;
            double[] p = (double[])figure.TransformPoints(new ArrayList { new GrayPoint(60, 60) })[0];
            Assert.Equal(2.5, p[0], 6);
            Assert.Equal(1.0, p[1], 6);
        }

        [Fact]
        public void CheckMergesRepeatedNodesAndKeepsTheUnsharedFaces()
        {
            // Two unit bricks side by side along x, the second written with its own copies of
            // the four shared nodes (9-12 repeat 2, 3, 6, 7).
            ThreeDimImage body = new ThreeDimImage();
            double[][] nodes =
            {
                new double[] {0,0,0}, new double[] {1,0,0}, new double[] {1,1,0}, new double[] {0,1,0},
                new double[] {0,0,1}, new double[] {1,0,1}, new double[] {1,1,1}, new double[] {0,1,1},
                new double[] {1,0,0}, new double[] {1,1,0}, new double[] {1,0,1}, new double[] {1,1,1},
                new double[] {2,0,0}, new double[] {2,1,0}, new double[] {2,0,1}, new double[] {2,1,1},
            };
            body.NodeList = new ArrayList(nodes);
            // Each row lists eight 1-based node numbers and then the material, 1.
            body.ElementList = new ArrayList { new[] { 1, 2, 3, 4, 5, 6, 7, 8, 1 }, new[] { 9, 13, 14, 10, 11, 15, 16, 12, 1 } };
            // A face left from an earlier mesh: Check's surface holds only the faces it finds.
            body.SurfaceElementList = new ArrayList { new[] { 1, 2, 3, 4, 0, 1 } };
            // checkFile_Click writes its files into the current directory, so the test moves into
            // a new folder and moves back in the finally block.
            string dir = Path.Combine(Path.GetTempPath(), "imgparser-check-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                Directory.SetCurrentDirectory(dir);
                using (ImgParser.ImageParser parser = new ImgParser.ImageParser())
                {
                    Private(parser, "threeDImg", body);
                    Click(parser, "checkFile_Click");
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
            // The 16 written nodes hold 4 repeats, which leaves 12.
            Assert.Equal(12, File.ReadAllLines(Path.Combine(dir, "nodes.txt")).Length);
            // Two bricks have 12 faces; the face at x = 1 is shared, so both copies drop out and
            // 10 remain, none of them the stale entry.
            Assert.Equal(10, File.ReadAllLines(Path.Combine(dir, "surface.txt")).Length);
            Assert.Contains("original node No.", File.ReadAllText(Path.Combine(dir, "check.log")));
            // The +x face of the second brick holds its four outer nodes, each fixed in UX and UY.
            Assert.Equal(8, File.ReadAllLines(Path.Combine(dir, "fixedNodes.txt")).Length);
        }
    }
}

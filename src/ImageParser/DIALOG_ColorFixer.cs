/*
 * Loads an image, converts it to 32bpp ARGB if needed, and collects every distinct pixel value as
 * one ColorMap entry whose NewColor starts equal to OldColor. The preview panel and one
 * PANEL_ColorFixerRecord per color are given the same ColorMap objects, and each record's OnChange
 * repaints the preview. Reset sets every NewColor back to its OldColor; Save and Confirm both
 * redraw IMAGE through a remap table built from ColorMap. Confirm also copies each record's Index
 * into ColorsIndicies and only sets an OK result once every record reports a match.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ImageParser
{
    public partial class DIALOG_ColorFixer : Form
    {
        /// <summary>
        /// Used as the default name in the save dialog and replaced by the path actually saved to;
        /// stays null when the dialog is built from a Bitmap.
        /// </summary>
        public string Filename;
        public Bitmap IMAGE;
        /// <summary>
        /// One entry per distinct pixel value, in the same order as ColorsInteger and ColorMap.
        /// </summary>
        public Color[] Colors;
        public int[] ColorsInteger;
        /// <summary>
        /// Filled by Confirm: slot i takes the Index of the i-th record, which was built from
        /// ColorMap[i].
        /// </summary>
        public int[] ColorsIndicies;
        public System.Drawing.Imaging.ColorMap[] ColorMap;
        /// <summary>
        /// Leaves IMAGE, the color arrays and the record list empty.
        /// </summary>
        public DIALOG_ColorFixer()
        {
            InitializeComponent();
        }
        public DIALOG_ColorFixer(string filename)
        {
            Filename = filename;
            InitializeComponent();
            // Read from memory, so the file is not held open and Save may write over it.
            IMAGE = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filename)));
            // The lock below copies Width*Height ints, which only matches the pixel data when each
            // pixel is four bytes, so other formats are first redrawn into a 32bppArgb copy.
            if(IMAGE.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                Bitmap NEW_IMAGE = new Bitmap(IMAGE.Width, IMAGE.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics G = Graphics.FromImage(NEW_IMAGE))
                {
                    G.DrawImage(IMAGE, 0, 0, NEW_IMAGE.Width, NEW_IMAGE.Height);
                }
                // Only the converted copy is kept, so the original bitmap is released here.
                IMAGE.Dispose();
                IMAGE = NEW_IMAGE;
            }
            // Locked in the bitmap's own format, which is always 32bppArgb here, so each pixel
            // fits one int.
            System.Drawing.Imaging.BitmapData Bitmap_Data = IMAGE.LockBits(new Rectangle(0, 0, IMAGE.Width, IMAGE.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, IMAGE.PixelFormat);
            // At four bytes per pixel each row needs no padding, so one copy covers the image; a
            // 100x50 image gives 5000 ints.
            int[] bitmap_Array = new int[IMAGE.Width * IMAGE.Height];
            System.Runtime.InteropServices.Marshal.Copy(Bitmap_Data.Scan0, bitmap_Array, 0, bitmap_Array.Length);
            IMAGE.UnlockBits(Bitmap_Data);
            // Distinct keeps first-seen order, so pixels red, red, blue, red give the two values
            // red, blue.
            ColorsInteger = bitmap_Array.Distinct().ToArray();
            Colors = new Color[ColorsInteger.Length];
            ColorsIndicies = new int[Colors.Length];
            for(int i = 0; i < Colors.Length; i++)
            {
                Colors[i] = Color.FromArgb(ColorsInteger[i]);
            }
            ColorMap = new System.Drawing.Imaging.ColorMap[Colors.Length];
            for(int i = 0; i < Colors.Length; i++)
            {
                ColorMap[i] = new System.Drawing.Imaging.ColorMap();
                ColorMap[i].OldColor = Colors[i];
                ColorMap[i].NewColor = Colors[i];
            }
            panelColorFixer.SetImage(IMAGE);
            panelColorFixer.SetColorMap(ColorMap);

            panelRecordHolder.SuspendLayout();

            panelRecordHolder.Controls.Clear();
            for (int i = 0; i < ColorMap.Length; i++)
            {
                Panels.PANEL_ColorFixerRecord R = new Panels.PANEL_ColorFixerRecord(ColorMap[i]);
                R.OnChange += panelColorFixer.Invalidate;
                // Records are stacked with a two-pixel gap; with a record height of 30 the third
                // record (i = 2) sits at y = 64.
                R.Location = new Point(0, i * R.Height + i*2);
                panelRecordHolder.Controls.Add(R);
            }

            panelRecordHolder.ResumeLayout();

        }
        /// <summary>
        /// Filename stays null here, and when the bitmap is already 32bppArgb IMAGE is the caller's
        /// own object rather than a copy.
        /// </summary>
        public DIALOG_ColorFixer(Bitmap image)
        {
            InitializeComponent();
            IMAGE = image;
            if (IMAGE.PixelFormat != System.Drawing.Imaging.PixelFormat.Format32bppArgb)
            {
                Bitmap NEW_IMAGE = new Bitmap(IMAGE.Width, IMAGE.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                using (Graphics G = Graphics.FromImage(NEW_IMAGE))
                {
                    G.DrawImage(IMAGE, 0, 0, NEW_IMAGE.Width, NEW_IMAGE.Height);
                }
                IMAGE = NEW_IMAGE;
            }
            System.Drawing.Imaging.BitmapData Bitmap_Data = IMAGE.LockBits(new Rectangle(0, 0, IMAGE.Width, IMAGE.Height),
                System.Drawing.Imaging.ImageLockMode.ReadOnly, IMAGE.PixelFormat);
            int[] bitmap_Array = new int[IMAGE.Width * IMAGE.Height];
            System.Runtime.InteropServices.Marshal.Copy(Bitmap_Data.Scan0, bitmap_Array, 0, bitmap_Array.Length);
            IMAGE.UnlockBits(Bitmap_Data);
            ColorsInteger = bitmap_Array.Distinct().ToArray();
            Colors = new Color[ColorsInteger.Length];
            ColorsIndicies = new int[Colors.Length];
            for (int i = 0; i < Colors.Length; i++)
            {
                Colors[i] = Color.FromArgb(ColorsInteger[i]);
            }
            ColorMap = new System.Drawing.Imaging.ColorMap[Colors.Length];
            for (int i = 0; i < Colors.Length; i++)
            {
                ColorMap[i] = new System.Drawing.Imaging.ColorMap();
                ColorMap[i].OldColor = Colors[i];
                ColorMap[i].NewColor = Colors[i];
            }
            panelColorFixer.SetImage(IMAGE);
            panelColorFixer.SetColorMap(ColorMap);

            panelRecordHolder.SuspendLayout();

            panelRecordHolder.Controls.Clear();
            for (int i = 0; i < ColorMap.Length; i++)
            {
                Panels.PANEL_ColorFixerRecord R = new Panels.PANEL_ColorFixerRecord(ColorMap[i]);
                R.OnChange += panelColorFixer.Invalidate;
                R.Location = new Point(0, i * R.Height + i * 2);
                panelRecordHolder.Controls.Add(R);
            }

            panelRecordHolder.ResumeLayout();
        }
        private void CB_Reset_Click(object sender, EventArgs e)
        {
            foreach(System.Drawing.Imaging.ColorMap C in ColorMap)
            {
                C.NewColor = C.OldColor;
            }
            // The cast assumes panelRecordHolder holds only records; ResetForm lets each record
            // show the restored color.
            foreach (Panels.PANEL_ColorFixerRecord R in panelRecordHolder.Controls)
            {
                R.ResetForm();
            }
            panelColorFixer.Invalidate();
        }
        private void CB_Save_Click(object sender, EventArgs e)
        {
            // The remap is drawn into a new bitmap, so IMAGE keeps its original colors and Save
            // can be repeated after further edits.
            Bitmap NEW_IMAGE = new Bitmap(IMAGE.Width, IMAGE.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics G = Graphics.FromImage(NEW_IMAGE))
            using (System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes())
            {
                imageAttributes.SetRemapTable(ColorMap, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                G.DrawImage(IMAGE, new Rectangle(0, 0, IMAGE.Width, IMAGE.Height), 0, 0, IMAGE.Width, IMAGE.Height, GraphicsUnit.Pixel, imageAttributes);
            }
            System.Windows.Forms.SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.FileName = Filename;
            savefiledialog.Filter = "BMP files (*.bmp)|*.bmp";
            savefiledialog.FilterIndex = 1;
            savefiledialog.RestoreDirectory = true;
            // On cancel nothing is written and Filename is left unchanged.
            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                // Without a format argument a new bitmap is written as PNG, so BMP is named.
                NEW_IMAGE.Save(savefiledialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                Filename = savefiledialog.FileName;
            }
            NEW_IMAGE.Dispose();
            savefiledialog.Dispose();
        }
        private void CB_Confirm_Click(object sender, EventArgs e)
        {
            // Controls were added in ColorMap order, so counting here keeps ColorsIndicies[i]
            // aligned with Colors[i].
            int i = 0;
            foreach (Panels.PANEL_ColorFixerRecord R in panelRecordHolder.Controls)
            {
                if(!R.HasIndexMatch)
                {
                    // A result of None keeps the form open so the user can finish matching.
                    DialogResult = DialogResult.None;
                    MessageBox.Show("Not all colors have been fixed");
                    return;
                }
                else
                {
                    ColorsIndicies[i] = R.Index;
                    i++;
                }
            }
            Bitmap NEW_IMAGE = new Bitmap(IMAGE.Width, IMAGE.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics G = Graphics.FromImage(NEW_IMAGE))
            using (System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes())
            {
                imageAttributes.SetRemapTable(ColorMap, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                G.DrawImage(IMAGE, new Rectangle(0, 0, IMAGE.Width, IMAGE.Height), 0, 0, IMAGE.Width, IMAGE.Height, GraphicsUnit.Pixel, imageAttributes);
            }
            // After OK the caller reads IMAGE to get the remapped picture.
            IMAGE = NEW_IMAGE;
            DialogResult = DialogResult.OK;
        }
    }
}

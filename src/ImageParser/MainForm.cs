/*
 * Runs the main window: it wires the shared Program.Project state to the drawing panel, the
 * palette panels and the sprite list, and handles the menu, view and keyboard input. Almost every
 * project change ends in panelMain.Invalidate, so the main panel repaints itself from project
 * state instead of being updated directly. Keys held on the form set flags on panelMain that
 * change what its mouse clicks do, and any key release clears them. Save and Open share one binary
 * layout (bitmap, source offset, palettes, block palettes, sprites), and both must read and write
 * its fields in the same order.
 */
namespace ImageParser
{
    using ImageParser.Properties;
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ImageParser.Panels;
    using NES.Classes;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by the first KeyDown and cleared by any KeyUp; while set, later KeyDown events,
        /// including auto-repeat and other keys, are marked handled and do nothing.
        /// </summary>
        private bool keyHeld = false;

        #region Constructor
        public MainForm()
        {
            InitializeComponent();
            // Replacing the source image repaints the main panel through this subscription.
            Program.Project.OnSourceChange += panelMain.Invalidate;

            // Lets the form see key presses before the focused child control does, so the hold-key
            // shortcuts work wherever focus is.
            KeyPreview = true;
            this.KeyDown += PANEL_Main_KeyDown;
            this.KeyUp += PANEL_Main_KeyUp;

            #region Background Palettes
            // Binds each palette panel to one project palette, panel N to index N-1, so edits in a
            // panel reach the shared palette objects.
            panelPaletteBG1.SetPalette(Program.Project.PalettesBackground[0]);
            panelPaletteBG2.SetPalette(Program.Project.PalettesBackground[1]);
            panelPaletteBG3.SetPalette(Program.Project.PalettesBackground[2]);
            panelPaletteBG4.SetPalette(Program.Project.PalettesBackground[3]);
            #endregion

            #region Sprite Palettes
            panelPaletteSP1.SetPalette(Program.Project.PalettesSprites[0]);
            panelPaletteSP2.SetPalette(Program.Project.PalettesSprites[1]);
            panelPaletteSP3.SetPalette(Program.Project.PalettesSprites[2]);
            panelPaletteSP4.SetPalette(Program.Project.PalettesSprites[3]);
            #endregion

            #region Palette Events
            Program.Project.PalettesBackground[0].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesBackground[1].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesBackground[2].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesBackground[3].OnDataChange += panelMain.Invalidate;

            // Subscribed before Invalidate, so for a plain event the sprite records are refreshed
            // before the main panel repaints.
            Program.Project.PalettesSprites[0].OnDataChange += Program.Project.RefreshRecords;
            Program.Project.PalettesSprites[1].OnDataChange += Program.Project.RefreshRecords;
            Program.Project.PalettesSprites[2].OnDataChange += Program.Project.RefreshRecords;
            Program.Project.PalettesSprites[3].OnDataChange += Program.Project.RefreshRecords;

            Program.Project.PalettesSprites[0].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesSprites[1].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesSprites[2].OnDataChange += panelMain.Invalidate;
            Program.Project.PalettesSprites[3].OnDataChange += panelMain.Invalidate;
            #endregion

            #region Sprite Events
            // Each sprite the project adds, including those loaded by Open, gets its record shown
            // through AddSpriteRecord.
            Program.Project.OnSpriteAdd += AddSpriteRecord;
            Program.Project.OnSpriteDelete += panelMain.Invalidate;
            #endregion

            #region Block Events
            // Only blocks present when the form is built are subscribed here; Open and New reuse
            // these same block objects rather than creating new ones.
            foreach (var b in Program.Project.Blocks)
            {
                b.OnPaletteChange += panelMain.Invalidate;
            }
            #endregion
        }
        #endregion

        #region Control Events
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Bitmaps|*.bmp|PNG files|*.png|JPEG files|*.jpg|GIF files|*.gif|TIFF files|*.tif|Image files|*.bmp;*.jpg;*.gif;*.png;*.tif|All files|*.*";
            // FilterIndex is one-based, so 6 preselects the combined "Image files" entry in the
            // filter above.
            open.FilterIndex = 6;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                // The chosen file goes through DIALOG_ColorFixer first; only its result image, and
                // only when the dialog returns OK, becomes the project source.
                DIALOG_ColorFixer d = new DIALOG_ColorFixer(open.FileName);

                if(d.ShowDialog() == DialogResult.OK)
                {
                    Program.Project.Source = new CIMAGE(d.IMAGE);
                    // Each new CIMAGE needs its own subscription, since the previous source's
                    // handler does not carry over.
                    Program.Project.Source.OnLocationChange += panelMain.Invalidate;
                }
            }
        }

        /// <summary>
        /// Clears the source, sprites, sprite list controls, palettes and block assignments, then
        /// runs the same import flow as Import; cancelling the dialog leaves an empty project.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            Program.Project.Source = null;
            FLPSprites.Controls.Clear();
            Program.Project.Sprites.Clear();
            Program.Project.SpriteRecords.Clear();
            
            foreach (PALETTE p in Program.Project.PalettesAll)
                p.Reset();
            foreach (CBLOCK b in Program.Project.Blocks)
                b.Palette = null;
            ResumeLayout();
            // Forces an immediate repaint so the cleared state is shown before the modal file
            // dialog opens.
            Refresh();
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Bitmaps|*.bmp|PNG files|*.png|JPEG files|*.jpg|GIF files|*.gif|TIFF files|*.tif|Image files|*.bmp;*.jpg;*.gif;*.png;*.tif|All files|*.*";
            open.FilterIndex = 6;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                DIALOG_ColorFixer d = new DIALOG_ColorFixer(open.FileName);

                if (d.ShowDialog() == DialogResult.OK)
                {
                    Program.Project.Source = new CIMAGE(d.IMAGE);
                    Program.Project.Source.OnLocationChange += panelMain.Invalidate;
                }
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DIALOG_Export export = new DIALOG_Export();
            export.ShowDialog();
        }

        /// <summary>
        /// These handlers don't test Checked, so each also runs when its button is cleared as well
        /// as when it is set.
        /// </summary>
        private void RBSourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.SourceOnly;
            panelMain.Invalidate();
        }

        private void RBBlocksWithSource_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.BlocksWithSource;
            panelMain.Invalidate();
        }

        private void RBSpritesWithSource_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.SpritesWithSource;
            panelMain.Invalidate();
        }

        private void RBBlockCoverage_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.BlockCoverage;
            panelMain.Invalidate();
        }

        private void RBBlockCompliment_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.BlockCompliment;
            panelMain.Invalidate();
        }

        private void RBComplimentWithSprites_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.BlockComplimentWithSprites;
            panelMain.Invalidate();
        }

        private void RBAllCoverage_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.AllCoverage;
            panelMain.Invalidate();
        }

        private void RBAllCompliment_CheckedChanged(object sender, EventArgs e)
        {
            panelMain.Mode = PANEL_Main.MODE.AllCompliment;
            panelMain.Invalidate();
        }

        /// <summary>
        /// Any key release clears every hold flag, not just the one the released key set.
        /// </summary>
        private void PANEL_Main_KeyUp(object sender, KeyEventArgs e)
        {
            keyHeld = false;
            panelMain.IsPaletteKeyDown = false;
            panelMain.IsNewSpriteKeyDown = false;
            panelMain.IsMovingSourceKeyDown = false;
            panelMain.Invalidate();
        }

        private void PANEL_Main_KeyDown(object sender, KeyEventArgs e)
        {
            if (!keyHeld)
            {
                keyHeld = true;
                #region Moving Source Key Down
                // Pressing Shift reports both the ShiftKey code and the Shift modifier, so the key
                // data must match their combination.
                if (e.KeyData == (Keys.ShiftKey | Keys.Shift))
                {
                    panelMain.IsMovingSourceKeyDown = true;
                    panelMain.Invalidate();
                    
                }
                #endregion

                #region Creating New Sprites
                if (e.KeyData == Keys.S)
                {
                    panelMain.IsNewSpriteKeyDown = true;
                    // If the view already shows sprites, only the flag is set and the view is left
                    // as is.
                    if (panelMain.Mode == PANEL_Main.MODE.SpritesWithSource) return;
                    if (panelMain.Mode == PANEL_Main.MODE.BlockComplimentWithSprites) return;
                    // Checking this button raises its CheckedChanged handler, which switches
                    // panelMain to BlockComplimentWithSprites and repaints.
                    RBComplimentWithSprites.Checked = true;
                }
                #endregion

                #region SelectedPalette
                // Keys 1 to 4 pick background palettes 0 to 3 for block painting and mark only the
                // matching palette panel as selected.
                if (e.KeyData == Keys.D1)
                {
                    panelMain.IsPaletteKeyDown = true;
                    panelMain.SelectedPalette = Program.Project.PalettesBackground[0];
                    panelPaletteBG1.IsSelected = true;
                    panelPaletteBG2.IsSelected = false;
                    panelPaletteBG3.IsSelected = false;
                    panelPaletteBG4.IsSelected = false;
                }

                if (e.KeyData == Keys.D2)
                {
                    panelMain.IsPaletteKeyDown = true;
                    panelMain.SelectedPalette = Program.Project.PalettesBackground[1];
                    panelPaletteBG1.IsSelected = false;
                    panelPaletteBG2.IsSelected = true;
                    panelPaletteBG3.IsSelected = false;
                    panelPaletteBG4.IsSelected = false;
                }

                if (e.KeyData == Keys.D3)
                {
                    panelMain.IsPaletteKeyDown = true;
                    panelMain.SelectedPalette = Program.Project.PalettesBackground[2];
                    panelPaletteBG1.IsSelected = false;
                    panelPaletteBG2.IsSelected = false;
                    panelPaletteBG3.IsSelected = true;
                    panelPaletteBG4.IsSelected = false;
                }

                if (e.KeyData == Keys.D4)
                {
                    panelMain.IsPaletteKeyDown = true;
                    panelMain.SelectedPalette = Program.Project.PalettesBackground[3];
                    panelPaletteBG1.IsSelected = false;
                    panelPaletteBG2.IsSelected = false;
                    panelPaletteBG3.IsSelected = false;
                    panelPaletteBG4.IsSelected = true;
                }
                #endregion
            }
            else e.Handled = true;
        }

        /// <summary>
        /// Called through OnSpriteAdd; the record control is looked up in the project's
        /// SpriteRecords by sprite, so it must be in SpriteRecords before the event fires.
        /// </summary>
        private void AddSpriteRecord(CSPRITE sprite)
        {
            PANEL_SpriteRecord record = Program.Project.SpriteRecords[sprite];

            FLPSprites.Controls.Add(record);
        }

        public void Save()
        {
            // Nothing is written when there is no source image.
            if (Program.Project.Source == null) return;
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Color Fixer Files (*.cff)|*.cff";
            save.FilterIndex = 1;
            save.RestoreDirectory = true;

            if (save.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create replaces an existing file of that name.
                BinaryWriter writer = new BinaryWriter(
                    System.IO.File.Open(save.FileName, FileMode.Create));

                // The bitmap comes first; Open locates the fields after it by computing the
                // bitmap's length.
                Program.Project.Source.IMAGE.Save(writer.BaseStream, ImageFormat.Bmp);

                writer.Write(Program.Project.Source.Location.X);
                writer.Write(Program.Project.Source.Location.Y);

                // Four values per palette in PalettesAll order; Open reads each back as an Int32
                // and passes the four to Reset.
                foreach (PALETTE p in Program.Project.PalettesAll)
                {
                    writer.Write(p[0]);
                    writer.Write(p[1]);
                    writer.Write(p[2]);
                    writer.Write(p[3]);
                }

                foreach (CBLOCK b in Program.Project.Blocks)
                {
                    // Defaults to the background palette count, e.g. 4 for four palettes, which
                    // Open reads back as no palette; the loop compares against the first that many
                    // entries of PalettesAll.
                    int index = Program.Project.PalettesBackground.Length;

                    for (int h = 0; h < Program.Project.PalettesBackground.Length; h++)
                    {
                        if (b.Palette == Program.Project.PalettesAll[h])
                        {
                            index = h;
                        }
                    }

                    writer.Write(index);
                }

                // The count lets Open know how many sprite entries follow.
                writer.Write(Program.Project.Sprites.Count());

                foreach (CSPRITE s in Program.Project.Sprites)
                {
                    writer.Write(s.ID);
                    writer.Write(s.Location.X);
                    writer.Write(s.Location.Y);
                    // As for blocks, the number of sprite palettes marks "no palette" for Open.
                    int index = Program.Project.PalettesSprites.Length;

                    for (int h = 0; h < Program.Project.PalettesSprites.Length; h++)
                    {
                        if (s.Palette == Program.Project.PalettesSprites[h])
                        {
                            index = h;
                        }
                    }

                    writer.Write(index);
                }

                writer.Close();
            }
        }

        /// <summary>
        /// Reads the layout written by Save in the same order, replacing the source, palettes,
        /// block assignments and sprites.
        /// </summary>
        public void Open()
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "Color Fixer Files (*.cff)|*.cff";
            open.FilterIndex = 1;
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                
                BinaryReader reader = new BinaryReader(
                    System.IO.File.Open(open.FileName, FileMode.Open));
                // The bitmap is read from the start of the stream, which then has to be
                // repositioned past it.
                Bitmap image = new Bitmap(reader.BaseStream);
                // Assumes a 54-byte header plus 4 bytes per pixel; for a 16 by 16 image the offset
                // is 16 * 16 * 4 + 54 = 1078.
                reader.BaseStream.Position = image.Width * image.Height * 4 + 54;
                int x = reader.ReadInt32();
                int y = reader.ReadInt32();

                // The offset is set after the CIMAGE is created but before its handler is
                // subscribed, so this assignment does not trigger that handler.
                Program.Project.Source = new CIMAGE(image);
                Program.Project.Source.Location = new Point(x, y);
                Program.Project.Source.OnLocationChange += panelMain.Invalidate;
                // The file's sprites replace those already there, as New clears them.
                FLPSprites.Controls.Clear();
                Program.Project.Sprites.Clear();
                Program.Project.SpriteRecords.Clear();

                // Reset receives the four stored values in PalettesAll order, matching the order
                // Save used.
                foreach (PALETTE p in Program.Project.PalettesAll)
                {
                    int first = reader.ReadInt32();
                    int second = reader.ReadInt32();
                    int third = reader.ReadInt32();
                    int fourth = reader.ReadInt32();

                    p.Reset(first, second, third, fourth);
                }

                foreach (CBLOCK b in Program.Project.Blocks)
                {
                    int index = reader.ReadInt32();

                    // The palette count means no palette; any other value is used as a direct
                    // index into PalettesBackground, so one beyond the count would throw.
                    if (index == Program.Project.PalettesBackground.Length) b.Palette = null;
                    else b.Palette = Program.Project.PalettesBackground[index];
                }

                int spriteCount = reader.ReadInt32();

                for (int h = 0; h < spriteCount; h++)
                {
                    int id = reader.ReadInt32();
                    int psX = reader.ReadInt32();
                    int psY = reader.ReadInt32();
                    // Location is set again after construction and the ID restored, so each sprite
                    // keeps its saved ID.
                    CSPRITE s = new CSPRITE(psX, psY);
                    s.ID = id;
                    s.Location = new Point(psX, psY);
                    // Loaded sprites get the same repaint handlers here that other code is assumed
                    // to give new sprites.
                    s.OnLocationChange += panelMain.Invalidate;
                    s.OnPaletteChange += panelMain.Invalidate;
                    int index = reader.ReadInt32();

                    if (index == Program.Project.PalettesSprites.Length) s.Palette = null;
                    else s.Palette = Program.Project.PalettesSprites[index];

                    // AddSprite fires OnSpriteAdd, which puts the sprite's record into the sprite
                    // list.
                    Program.Project.AddSprite(s);
                }

                reader.Close();
                // Returns the view to Source Only after loading.
                RBSourceOnly.Checked = true;

                ResumeLayout();
                Refresh();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FORM_ABOUT about = new FORM_ABOUT();
            about.ShowDialog();
        }
        #endregion
    }
}

/*
 * Tests the NES tile editor's form, panels, dialogs and project model by driving them directly:
 * key and mouse handlers are called through reflection, panels are painted into bitmaps, and the
 * export writes real files to the temp folder. A test that needs a project calls NewProject, which
 * replaces the static Program.Project that the form and panels read. Because that state is global,
 * the assembly attribute turns off parallel test runs. The test colours come from the NES colour
 * table by index, so they compare equal to palette entries set with those indices.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImageParser;
using ImageParser.Panels;
using NES.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class NesImageParserTests
    {
        static readonly Color White = NESCOLORS.Colors[0x30];
        static readonly Color Red = NESCOLORS.Colors[0x16];
        static readonly Color Blue = NESCOLORS.Colors[0x01];

        /// <summary>
        /// A fresh project whose source is a 16 x 16 picture at the screen's corner: white, with a
        /// red left half in the top 8 rows and one blue pixel at (15, 15).
        /// </summary>
        static CPROJECT NewProject()
        {
            // This comes before any form or panel is built, so they pick up the new project.
            Program.Project = new CPROJECT();
            Bitmap picture = new Bitmap(16, 16, PixelFormat.Format32bppArgb);
            for (int x = 0; x < 16; x++)
                for (int y = 0; y < 16; y++)
                    picture.SetPixel(x, y, y < 8 && x < 8 ? Red : White);
            // The blue pixel is the last one of the bottom right 8 x 8 tile.
            picture.SetPixel(15, 15, Blue);
            Program.Project.Source = new CIMAGE(picture);
            return Program.Project;
        }

        /// <summary>
        /// Public and non-public methods are both found, so protected handlers such as OnMouseDown
        /// can be called; the arguments must match the method's parameters.
        /// </summary>
        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            // Only non-public instance fields are found.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static Bitmap Paint(PANEL_Main panel)
        {
            Bitmap shot = new Bitmap(panel.Width, panel.Height);
            // DrawToBitmap runs the panel's own painting, so a change of Mode shows in the next
            // shot.
            panel.DrawToBitmap(shot, new Rectangle(0, 0, panel.Width, panel.Height));
            return shot;
        }

        [Fact]
        public void HeldKeysGiveABlockItsPaletteAndAddASpriteWithItsRecord()
        {
            CPROJECT project = NewProject();
            using (MainForm form = new MainForm())
            {
                PANEL_Main panel = Field<PANEL_Main>(form, "panelMain");
                // Holding 3 selects the third background palette, index 2; the click at (40, 70)
                // is (20, 35) on a screen shown at twice its size, which is column 1, row 2 of
                // 16-pixel blocks, block 2 * 16 + 1.
                Call(form, "PANEL_Main_KeyDown", form, new KeyEventArgs(Keys.D3));
                Assert.True(Field<PANEL_Palette>(form, "panelPaletteBG3").IsSelected);
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 40, 70, 0));
                Call(form, "PANEL_Main_KeyUp", form, new KeyEventArgs(Keys.D3));
                Assert.Same(project.PalettesBackground[2], project.Blocks[2 * 16 + 1].Palette);

                // Holding S makes a click at (100, 60) add a sprite at half that, (50, 30), with
                // sprite palette 0.
                Call(form, "PANEL_Main_KeyDown", form, new KeyEventArgs(Keys.S));
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 60, 0));
                Call(form, "PANEL_Main_KeyUp", form, new KeyEventArgs(Keys.S));
                CSPRITE sprite = Assert.Single(project.Sprites);
                Assert.Equal(new Point(50, 30), sprite.Location);
                Assert.Same(project.PalettesSprites[0], sprite.Palette);
                Assert.Contains(project.SpriteRecords[sprite], Field<CustomFlowLayoutPanel>(form, "FLPSprites").Controls.Cast<Control>());
                Assert.Equal(PANEL_Main.MODE.BlockComplimentWithSprites, panel.Mode);
            }
        }

        [Fact]
        public void ShiftDragMovesTheSourceByHalfTheMouseDistance()
        {
            CPROJECT project = NewProject();
            using (MainForm form = new MainForm())
            {
                PANEL_Main panel = Field<PANEL_Main>(form, "panelMain");
                // Windows Forms reports a shift press as the key code combined with the Shift
                // modifier.
                Call(form, "PANEL_Main_KeyDown", form, new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 50, 30, 0));
                Call(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, 30, 0));
                // The mouse moved (40, 20), so the source moves half that, (20, 10).
                Assert.Equal(new Point(20, 10), project.Source.Location);

                // With the key let go, a drag does nothing.
                Call(form, "PANEL_Main_KeyUp", form, new KeyEventArgs(Keys.ShiftKey));
                Call(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                Call(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 90, 90, 0));
                Assert.Equal(new Point(20, 10), project.Source.Location);
            }
        }

        [Fact]
        public void CoverageShowsThePixelsTheirBlockPaletteHoldsAndComplimentTheRest()
        {
            CPROJECT project = NewProject();
            // This palette holds red (0x16) and white (0x30) but not blue (0x01), and block 0
            // covers the whole 16 x 16 picture.
            project.PalettesBackground[0].Reset(0x0F, 0x16, 0x10, 0x30);
            project.Blocks[0].Palette = project.PalettesBackground[0];
            using (PANEL_Main panel = new PANEL_Main())
            {
                panel.Size = new Size(512, 480);
                panel.Mode = PANEL_Main.MODE.BlockCoverage;
                Bitmap shot = Paint(panel);
                // At twice the size, screen (2, 2), (20, 20) and (31, 31) show picture pixels (1,
                // 1) red, (10, 10) white and (15, 15) blue; blue isn't in the palette, so it shows
                // as background.
                Assert.Equal(Red.ToArgb(), shot.GetPixel(2, 2).ToArgb());
                Assert.Equal(White.ToArgb(), shot.GetPixel(20, 20).ToArgb());
                Assert.Equal(panel.BackColor.ToArgb(), shot.GetPixel(31, 31).ToArgb());

                // Compliment mode turns this around: red, which the palette holds, becomes
                // background and the blue pixel shows.
                panel.Mode = PANEL_Main.MODE.BlockCompliment;
                shot = Paint(panel);
                Assert.Equal(panel.BackColor.ToArgb(), shot.GetPixel(2, 2).ToArgb());
                Assert.Equal(Blue.ToArgb(), shot.GetPixel(31, 31).ToArgb());

                // A sprite whose palette holds blue covers the blue pixel in the All views.
                CSPRITE sprite = new CSPRITE(8, 8);
                sprite.Palette = project.PalettesSprites[1];
                project.PalettesSprites[1].Reset(0x0F, 0x01, 0x10, 0x30);
                project.Sprites.Add(sprite);
                panel.Mode = PANEL_Main.MODE.AllCoverage;
                Assert.Equal(Blue.ToArgb(), Paint(panel).GetPixel(31, 31).ToArgb());
                panel.Mode = PANEL_Main.MODE.AllCompliment;
                Assert.Equal(panel.BackColor.ToArgb(), Paint(panel).GetPixel(31, 31).ToArgb());
            }
        }

        [Fact]
        public void ExportWritesPalettesTilesNametableAttributesAndSprites()
        {
            CPROJECT project = NewProject();
            // Background palette 1 puts white at 0, red at 1 and blue at 2.
            project.PalettesBackground[1].Reset(0x30, 0x16, 0x01, 0x0F);
            project.Blocks[0].Palette = project.PalettesBackground[1];
            project.PalettesSprites[2].Reset(0x0F, 0x0F, 0x30, 0x16);
            CSPRITE sprite = new CSPRITE(4, 0);
            sprite.Palette = project.PalettesSprites[2];
            project.AddSprite(sprite);

            string path = Path.Combine(Path.GetTempPath(), "nes-export-test.chr");
            using (DIALOG_Export export = new DIALOG_Export())
                export.Export(path);

            byte[] pal = File.ReadAllBytes(Path.ChangeExtension(path, ".pal"));
            // 32 bytes are eight palettes of four, background first, so background palette 1
            // starts at 4 and sprite palette 2 at 16 + 2 * 4 = 24.
            Assert.Equal(32, pal.Length);
            Assert.Equal(new byte[] { 0x30, 0x16, 0x01, 0x0F }, new ArraySegment<byte>(pal, 4, 4));
            Assert.Equal(new byte[] { 0x0F, 0x0F, 0x30, 0x16 }, new ArraySegment<byte>(pal, 24, 4));

            // Top left tile: all red, colour 1 of the palette: plane 0 all set, plane 1 clear.
            byte[] chr = File.ReadAllBytes(Path.ChangeExtension(path, ".chr"));
            // 8192 bytes are two tables of 256 tiles of 16 bytes; the sprite table starts at 4096.
            Assert.Equal(8192, chr.Length);
            byte[] nam = File.ReadAllBytes(Path.ChangeExtension(path, ".nam"));
            // 1024 bytes are 32 x 30 = 960 tile numbers and 64 attribute bytes.
            Assert.Equal(1024, nam.Length);
            // A tile number times 16 gives its offset; the first 8 bytes are plane 0 and the next
            // 8 plane 1.
            int redTile = nam[0] * 16;
            for (int row = 0; row < 8; row++)
            {
                Assert.Equal(0xFF, chr[redTile + row]);
                Assert.Equal(0x00, chr[redTile + 8 + row]);
            }
            // Bottom right tile: white (0) with the blue pixel (2) in its last corner.
            int cornerTile = nam[32 + 1] * 16;
            // Blue is colour 2, a set bit in plane 1 only, and the last pixel of a row is bit 0,
            // so row 7 reads 0x01 in plane 1 and 0x00 in plane 0.
            Assert.Equal(0x01, chr[cornerTile + 8 + 7]);
            Assert.Equal(0x00, chr[cornerTile + 7]);
            // The two white tiles of the block are one tile; blocks with no palette use tile 0s.
            Assert.Equal(nam[1], nam[32]);
            // The low two bits of the first attribute byte give block 0's palette, 1; the next
            // byte covers blocks with no palette and stays 0.
            Assert.Equal(1, nam[960] & 3);
            Assert.Equal(0, nam[961]);

            // The sprite: Y less one, its tile in the sprite table, palette 2, X.
            byte[] oam = File.ReadAllBytes(Path.ChangeExtension(path, ".oam"));
            // Y 0 less one wraps to 255, tile 0 is first in the sprite table, attribute 2 is the
            // palette number, and X is 4.
            Assert.Equal(new byte[] { 255, 0, 2, 4 }, oam);
            // Its left half red (3), right half white (2).
            Assert.Equal(0xF0, chr[4096]);
            Assert.Equal(0xFF, chr[4096 + 8]);
        }

        [Fact]
        public void ColorFixerConfirmsOnlyNesColoursAndRemapsThePicture()
        {
            Bitmap picture = new Bitmap(2, 1, PixelFormat.Format32bppArgb);
            // This colour isn't in the NES table; the second pixel is.
            picture.SetPixel(0, 0, Color.FromArgb(200, 10, 10));
            picture.SetPixel(1, 0, White);
            using (DIALOG_ColorFixer fixer = new DIALOG_ColorFixer(picture))
            {
                Panel holder = Field<Panel>(fixer, "panelRecordHolder");
                PANEL_ColorFixerRecord[] records = holder.Controls.Cast<PANEL_ColorFixerRecord>().ToArray();
                Assert.Equal(2, records.Length);
                Assert.False(records[0].HasIndexMatch);
                Assert.True(records[1].HasIndexMatch);
                Assert.Equal(0x20, records[1].Index);
                Assert.Equal(20, records[0].Height);

                // Setting NewColor updates the record's index at once, and Reset takes the match
                // away again.
                fixer.ColorMap[0].NewColor = Red;
                Assert.Equal(0x16, records[0].Index);
                Call(fixer, "CB_Reset_Click", fixer, EventArgs.Empty);
                Assert.False(records[0].HasIndexMatch);

                fixer.ColorMap[0].NewColor = Red;
                // Confirm closes with OK, repaints the picture with the new colours and lists one
                // index for each source colour, in record order.
                Call(fixer, "CB_Confirm_Click", fixer, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, fixer.DialogResult);
                Assert.Equal(Red.ToArgb(), fixer.IMAGE.GetPixel(0, 0).ToArgb());
                Assert.Equal(new[] { 0x16, 0x20 }, fixer.ColorsIndicies);
            }
        }

        [Fact]
        public void ASpriteRecordSetsThePaletteAndDeletesItsSprite()
        {
            CPROJECT project = NewProject();
            int deleted = 0;
            // Counts the delete notifications, which must come exactly once.
            project.OnSpriteDelete += () => deleted++;
            CSPRITE sprite = new CSPRITE(0, 0);
            sprite.Palette = project.PalettesSprites[0];
            project.AddSprite(sprite);
            PANEL_SpriteRecord record = project.SpriteRecords[sprite];
            using (Panel list = new Panel())
            {
                list.Controls.Add(record);
                ComboBox palettes = Field<ComboBox>(record, "comboPalette");
                // Choosing entry 3 gives the sprite sprite palette 3.
                palettes.SelectedIndex = 3;
                Assert.Same(project.PalettesSprites[3], sprite.Palette);

                // Deleting takes the sprite out of the project, removes its record from the lookup
                // and the record's control from its parent list.
                Field<Button>(record, "buttonDelete").PerformClick();
                Assert.Empty(project.Sprites);
                Assert.Empty(project.SpriteRecords);
                Assert.Empty(list.Controls);
                Assert.Equal(1, deleted);
            }
        }

        [Fact]
        public void PaletteChangesAndResetsAreAnnounced()
        {
            PALETTE palette = new PALETTE();
            int changes = 0;
            palette.OnDataChange += () => changes++;
            // Setting an entry and calling Reset each raise OnDataChange once, 2 in all; after
            // Reset red is no longer found.
            palette[2] = 0x16;
            Assert.Equal(2, palette.IndexOf(Red));
            palette.Reset();
            Assert.Equal(-1, palette.IndexOf(Red));
            Assert.Equal(2, changes);
            // A colour that isn't in the NES table gives -1.
            Assert.Equal(-1, NESCOLORS.IndexOf(Color.FromArgb(1, 2, 3)));
        }
    }
}

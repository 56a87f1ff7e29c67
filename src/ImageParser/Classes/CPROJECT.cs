namespace NES.Classes
{
    using System;
    using System.Collections.Generic;
    using ImageParser.Panels;

    /// <summary>
    /// Everything the NES screen is made of: the source picture, the eight palettes, the 16 x 15
    /// blocks and the sprites with their records in the sprite list.
    /// </summary>
    public class CPROJECT
    {
        public const int COLUMNS = 16;
        public const int ROWS = 15;

        private CIMAGE source;

        public readonly PALETTE[] PalettesBackground = { new PALETTE(), new PALETTE(), new PALETTE(), new PALETTE() };
        public readonly PALETTE[] PalettesSprites = { new PALETTE(), new PALETTE(), new PALETTE(), new PALETTE() };
        public readonly PALETTE[] PalettesAll;
        public readonly CBLOCK[] Blocks = new CBLOCK[COLUMNS * ROWS];
        public readonly List<CSPRITE> Sprites = new List<CSPRITE>();
        public readonly Dictionary<CSPRITE, PANEL_SpriteRecord> SpriteRecords = new Dictionary<CSPRITE, PANEL_SpriteRecord>();

        public event Action OnSourceChange;
        public event Action<CSPRITE> OnSpriteAdd;
        public event Action OnSpriteDelete;

        public CPROJECT()
        {
            // Background palettes come first, as Save and Open expect.
            PalettesAll = new PALETTE[PalettesBackground.Length + PalettesSprites.Length];
            PalettesBackground.CopyTo(PalettesAll, 0);
            PalettesSprites.CopyTo(PalettesAll, PalettesBackground.Length);

            // Row by row, so block (column, row) is Blocks[row * COLUMNS + column].
            for (int row = 0; row < ROWS; row++)
                for (int column = 0; column < COLUMNS; column++)
                    Blocks[row * COLUMNS + column] = new CBLOCK(column, row);
        }

        public CIMAGE Source
        {
            get { return source; }
            set
            {
                source = value;
                OnSourceChange?.Invoke();
            }
        }

        /// <summary>
        /// Adds the sprite with a record for the sprite list, then raises OnSpriteAdd.
        /// </summary>
        public void AddSprite(CSPRITE sprite)
        {
            Sprites.Add(sprite);
            SpriteRecords[sprite] = new PANEL_SpriteRecord(sprite);
            OnSpriteAdd?.Invoke(sprite);
        }

        /// <summary>
        /// Drops the sprite and its record; the record's delete button calls it.
        /// </summary>
        public void DeleteSprite(CSPRITE sprite)
        {
            Sprites.Remove(sprite);
            SpriteRecords.Remove(sprite);
            OnSpriteDelete?.Invoke();
        }

        /// <summary>
        /// Redraws every sprite record, as a sprite palette has changed.
        /// </summary>
        public void RefreshRecords()
        {
            foreach (PANEL_SpriteRecord record in SpriteRecords.Values)
                record.Invalidate(true);
        }

        /// <summary>
        /// The block that holds screen pixel (x, y).
        /// </summary>
        public CBLOCK BlockAt(int x, int y)
        {
            return Blocks[(y / CBLOCK.SIZE) * COLUMNS + x / CBLOCK.SIZE];
        }
    }
}

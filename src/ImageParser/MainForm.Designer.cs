namespace ImageParser
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BGPaletteLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.RBBlocksWithSource = new System.Windows.Forms.RadioButton();
            this.panelViewOptions = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.RBAllCompliment = new System.Windows.Forms.RadioButton();
            this.RBAllCoverage = new System.Windows.Forms.RadioButton();
            this.RBComplimentWithSprites = new System.Windows.Forms.RadioButton();
            this.RBSpritesWithSource = new System.Windows.Forms.RadioButton();
            this.RBBlockCompliment = new System.Windows.Forms.RadioButton();
            this.RBBlockCoverage = new System.Windows.Forms.RadioButton();
            this.RBSourceOnly = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelPaletteSP4 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteSP3 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteSP2 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteSP1 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteBG4 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteBG3 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteBG2 = new ImageParser.Panels.PANEL_Palette();
            this.panelPaletteBG1 = new ImageParser.Panels.PANEL_Palette();
            this.panelMain = new PANEL_Main();
            this.FLPSprites = new CustomFlowLayoutPanel();
            this.menuStrip1.SuspendLayout();
            this.panelViewOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(107, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.importToolStripMenuItem.Text = "Import";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // BGPaletteLabel
            // 
            this.BGPaletteLabel.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.BGPaletteLabel.Location = new System.Drawing.Point(526, 27);
            this.BGPaletteLabel.Name = "BGPaletteLabel";
            this.BGPaletteLabel.Size = new System.Drawing.Size(206, 23);
            this.BGPaletteLabel.TabIndex = 3;
            this.BGPaletteLabel.Text = "Background Palettes";
            this.BGPaletteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(526, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 23);
            this.label2.TabIndex = 8;
            this.label2.Text = "Sprite Palettes";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RBBlocksWithSource
            // 
            this.RBBlocksWithSource.AutoSize = true;
            this.RBBlocksWithSource.Location = new System.Drawing.Point(3, 26);
            this.RBBlocksWithSource.Name = "RBBlocksWithSource";
            this.RBBlocksWithSource.Size = new System.Drawing.Size(119, 17);
            this.RBBlocksWithSource.TabIndex = 12;
            this.RBBlocksWithSource.Text = "Blocks With Source";
            this.RBBlocksWithSource.UseVisualStyleBackColor = true;
            this.RBBlocksWithSource.CheckedChanged += new System.EventHandler(this.RBBlocksWithSource_CheckedChanged);
            // 
            // panelViewOptions
            // 
            this.panelViewOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelViewOptions.Controls.Add(this.label6);
            this.panelViewOptions.Controls.Add(this.label5);
            this.panelViewOptions.Controls.Add(this.label1);
            this.panelViewOptions.Controls.Add(this.RBAllCompliment);
            this.panelViewOptions.Controls.Add(this.RBAllCoverage);
            this.panelViewOptions.Controls.Add(this.RBComplimentWithSprites);
            this.panelViewOptions.Controls.Add(this.RBSpritesWithSource);
            this.panelViewOptions.Controls.Add(this.RBBlockCompliment);
            this.panelViewOptions.Controls.Add(this.RBBlockCoverage);
            this.panelViewOptions.Controls.Add(this.RBSourceOnly);
            this.panelViewOptions.Controls.Add(this.RBBlocksWithSource);
            this.panelViewOptions.Location = new System.Drawing.Point(526, 223);
            this.panelViewOptions.Name = "panelViewOptions";
            this.panelViewOptions.Size = new System.Drawing.Size(206, 284);
            this.panelViewOptions.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(3, 260);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(198, 19);
            this.label6.TabIndex = 22;
            this.label6.Text = "Hold \"S\" and click to add new sprite";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(3, 241);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(198, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Hold 1, 2, 3, or 4 to assign block palettes";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(198, 19);
            this.label1.TabIndex = 20;
            this.label1.Text = "Hold SHIFT to move source";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RBAllCompliment
            // 
            this.RBAllCompliment.AutoSize = true;
            this.RBAllCompliment.Location = new System.Drawing.Point(3, 72);
            this.RBAllCompliment.Name = "RBAllCompliment";
            this.RBAllCompliment.Size = new System.Drawing.Size(93, 17);
            this.RBAllCompliment.TabIndex = 19;
            this.RBAllCompliment.TabStop = true;
            this.RBAllCompliment.Text = "All Compliment";
            this.RBAllCompliment.UseVisualStyleBackColor = true;
            this.RBAllCompliment.CheckedChanged += new System.EventHandler(this.RBAllCompliment_CheckedChanged);
            // 
            // RBAllCoverage
            // 
            this.RBAllCoverage.AutoSize = true;
            this.RBAllCoverage.Location = new System.Drawing.Point(3, 95);
            this.RBAllCoverage.Name = "RBAllCoverage";
            this.RBAllCoverage.Size = new System.Drawing.Size(85, 17);
            this.RBAllCoverage.TabIndex = 18;
            this.RBAllCoverage.TabStop = true;
            this.RBAllCoverage.Text = "All Coverage";
            this.RBAllCoverage.UseVisualStyleBackColor = true;
            this.RBAllCoverage.CheckedChanged += new System.EventHandler(this.RBAllCoverage_CheckedChanged);
            // 
            // RBComplimentWithSprites
            // 
            this.RBComplimentWithSprites.AutoSize = true;
            this.RBComplimentWithSprites.Location = new System.Drawing.Point(3, 49);
            this.RBComplimentWithSprites.Name = "RBComplimentWithSprites";
            this.RBComplimentWithSprites.Size = new System.Drawing.Size(169, 17);
            this.RBComplimentWithSprites.TabIndex = 17;
            this.RBComplimentWithSprites.TabStop = true;
            this.RBComplimentWithSprites.Text = "Block Compliment With Sprites";
            this.RBComplimentWithSprites.UseVisualStyleBackColor = true;
            this.RBComplimentWithSprites.CheckedChanged += new System.EventHandler(this.RBComplimentWithSprites_CheckedChanged);
            // 
            // RBSpritesWithSource
            // 
            this.RBSpritesWithSource.AutoSize = true;
            this.RBSpritesWithSource.Location = new System.Drawing.Point(3, 118);
            this.RBSpritesWithSource.Name = "RBSpritesWithSource";
            this.RBSpritesWithSource.Size = new System.Drawing.Size(119, 17);
            this.RBSpritesWithSource.TabIndex = 16;
            this.RBSpritesWithSource.Text = "Sprites With Source";
            this.RBSpritesWithSource.UseVisualStyleBackColor = true;
            this.RBSpritesWithSource.CheckedChanged += new System.EventHandler(this.RBSpritesWithSource_CheckedChanged);
            // 
            // RBBlockCompliment
            // 
            this.RBBlockCompliment.AutoSize = true;
            this.RBBlockCompliment.Location = new System.Drawing.Point(3, 164);
            this.RBBlockCompliment.Name = "RBBlockCompliment";
            this.RBBlockCompliment.Size = new System.Drawing.Size(109, 17);
            this.RBBlockCompliment.TabIndex = 15;
            this.RBBlockCompliment.Text = "Block Compliment";
            this.RBBlockCompliment.UseVisualStyleBackColor = true;
            this.RBBlockCompliment.CheckedChanged += new System.EventHandler(this.RBBlockCompliment_CheckedChanged);
            // 
            // RBBlockCoverage
            // 
            this.RBBlockCoverage.AutoSize = true;
            this.RBBlockCoverage.Location = new System.Drawing.Point(3, 141);
            this.RBBlockCoverage.Name = "RBBlockCoverage";
            this.RBBlockCoverage.Size = new System.Drawing.Size(101, 17);
            this.RBBlockCoverage.TabIndex = 14;
            this.RBBlockCoverage.Text = "Block Coverage";
            this.RBBlockCoverage.UseVisualStyleBackColor = true;
            this.RBBlockCoverage.CheckedChanged += new System.EventHandler(this.RBBlockCoverage_CheckedChanged);
            // 
            // RBSourceOnly
            // 
            this.RBSourceOnly.AutoSize = true;
            this.RBSourceOnly.Checked = true;
            this.RBSourceOnly.Location = new System.Drawing.Point(3, 3);
            this.RBSourceOnly.Name = "RBSourceOnly";
            this.RBSourceOnly.Size = new System.Drawing.Size(83, 17);
            this.RBSourceOnly.TabIndex = 13;
            this.RBSourceOnly.TabStop = true;
            this.RBSourceOnly.Text = "Source Only";
            this.RBSourceOnly.UseVisualStyleBackColor = true;
            this.RBSourceOnly.CheckedChanged += new System.EventHandler(this.RBSourceOnly_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(739, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 23);
            this.label3.TabIndex = 15;
            this.label3.Text = "Sprites";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(526, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(206, 23);
            this.label4.TabIndex = 17;
            this.label4.Text = "View Options";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPaletteSP4
            // 
            this.panelPaletteSP4.IsSelected = false;
            this.panelPaletteSP4.Location = new System.Drawing.Point(632, 169);
            this.panelPaletteSP4.Name = "panelPaletteSP4";
            this.panelPaletteSP4.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteSP4.TabIndex = 11;
            // 
            // panelPaletteSP3
            // 
            this.panelPaletteSP3.IsSelected = false;
            this.panelPaletteSP3.Location = new System.Drawing.Point(526, 169);
            this.panelPaletteSP3.Name = "panelPaletteSP3";
            this.panelPaletteSP3.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteSP3.TabIndex = 10;
            // 
            // panelPaletteSP2
            // 
            this.panelPaletteSP2.IsSelected = false;
            this.panelPaletteSP2.Location = new System.Drawing.Point(632, 138);
            this.panelPaletteSP2.Name = "panelPaletteSP2";
            this.panelPaletteSP2.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteSP2.TabIndex = 9;
            // 
            // panelPaletteSP1
            // 
            this.panelPaletteSP1.IsSelected = false;
            this.panelPaletteSP1.Location = new System.Drawing.Point(526, 138);
            this.panelPaletteSP1.Name = "panelPaletteSP1";
            this.panelPaletteSP1.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteSP1.TabIndex = 7;
            // 
            // panelPaletteBG4
            // 
            this.panelPaletteBG4.IsSelected = false;
            this.panelPaletteBG4.Location = new System.Drawing.Point(632, 84);
            this.panelPaletteBG4.Name = "panelPaletteBG4";
            this.panelPaletteBG4.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteBG4.TabIndex = 6;
            // 
            // panelPaletteBG3
            // 
            this.panelPaletteBG3.IsSelected = false;
            this.panelPaletteBG3.Location = new System.Drawing.Point(526, 84);
            this.panelPaletteBG3.Name = "panelPaletteBG3";
            this.panelPaletteBG3.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteBG3.TabIndex = 5;
            // 
            // panelPaletteBG2
            // 
            this.panelPaletteBG2.IsSelected = false;
            this.panelPaletteBG2.Location = new System.Drawing.Point(632, 53);
            this.panelPaletteBG2.Name = "panelPaletteBG2";
            this.panelPaletteBG2.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteBG2.TabIndex = 4;
            // 
            // panelPaletteBG1
            // 
            this.panelPaletteBG1.IsSelected = false;
            this.panelPaletteBG1.Location = new System.Drawing.Point(526, 53);
            this.panelPaletteBG1.Name = "panelPaletteBG1";
            this.panelPaletteBG1.Size = new System.Drawing.Size(100, 25);
            this.panelPaletteBG1.TabIndex = 2;
            // 
            // panelMain
            // 
            this.panelMain.Location = new System.Drawing.Point(7, 27);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(512, 480);
            this.panelMain.TabIndex = 1;
            // 
            // FLPSprites
            // 
            this.FLPSprites.AutoScroll = true;
            this.FLPSprites.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FLPSprites.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.FLPSprites.Location = new System.Drawing.Point(739, 53);
            this.FLPSprites.Name = "FLPSprites";
            this.FLPSprites.Size = new System.Drawing.Size(238, 454);
            this.FLPSprites.TabIndex = 18;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 516);
            this.Controls.Add(this.FLPSprites);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panelViewOptions);
            this.Controls.Add(this.panelPaletteSP4);
            this.Controls.Add(this.panelPaletteSP3);
            this.Controls.Add(this.panelPaletteSP2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panelPaletteSP1);
            this.Controls.Add(this.panelPaletteBG4);
            this.Controls.Add(this.panelPaletteBG3);
            this.Controls.Add(this.panelPaletteBG2);
            this.Controls.Add(this.BGPaletteLabel);
            this.Controls.Add(this.panelPaletteBG1);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 555);
            this.MinimumSize = new System.Drawing.Size(1000, 555);
            this.Name = "MainForm";
            this.Text = "NES Image Parser";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelViewOptions.ResumeLayout(false);
            this.panelViewOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private PANEL_Main panelMain;
        private ImageParser.Panels.PANEL_Palette panelPaletteBG1;
        private System.Windows.Forms.Label BGPaletteLabel;
        private ImageParser.Panels.PANEL_Palette panelPaletteBG2;
        private ImageParser.Panels.PANEL_Palette panelPaletteBG3;
        private ImageParser.Panels.PANEL_Palette panelPaletteBG4;
        private ImageParser.Panels.PANEL_Palette panelPaletteSP4;
        private ImageParser.Panels.PANEL_Palette panelPaletteSP3;
        private ImageParser.Panels.PANEL_Palette panelPaletteSP2;
        private System.Windows.Forms.Label label2;
        private ImageParser.Panels.PANEL_Palette panelPaletteSP1;
        private System.Windows.Forms.RadioButton RBBlocksWithSource;
        private System.Windows.Forms.Panel panelViewOptions;
        private System.Windows.Forms.RadioButton RBBlockCompliment;
        private System.Windows.Forms.RadioButton RBBlockCoverage;
        private System.Windows.Forms.RadioButton RBSourceOnly;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton RBSpritesWithSource;
        private System.Windows.Forms.RadioButton RBAllCompliment;
        private System.Windows.Forms.RadioButton RBAllCoverage;
        private System.Windows.Forms.RadioButton RBComplimentWithSprites;
        private System.Windows.Forms.Label label4;
        private CustomFlowLayoutPanel FLPSprites;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}

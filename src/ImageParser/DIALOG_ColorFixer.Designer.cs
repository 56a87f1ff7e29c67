using System;
using System.Drawing;
using System.Windows.Forms;
namespace ImageParser
{
    public partial class DIALOG_ColorFixer : Form
    {
        private PANEL_ColorFixer panelColorFixer;
        private Button CB_Save;
        private Button CB_Reset;
        private Button CB_Confirm;
        private Panel panelRecordHolder;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panelColorFixer = new ImageParser.PANEL_ColorFixer();
            this.CB_Save = new System.Windows.Forms.Button();
            this.CB_Reset = new System.Windows.Forms.Button();
            this.CB_Confirm = new System.Windows.Forms.Button();
            this.panelRecordHolder = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelColorFixer
            // 
            this.panelColorFixer.Location = new System.Drawing.Point(12, 12);
            this.panelColorFixer.Name = "panelColorFixer";
            this.panelColorFixer.Size = new System.Drawing.Size(512, 480);
            this.panelColorFixer.TabIndex = 0;
            // 
            // CB_Save
            // 
            this.CB_Save.Location = new System.Drawing.Point(530, 12);
            this.CB_Save.Name = "CB_Save";
            this.CB_Save.Size = new System.Drawing.Size(80, 25);
            this.CB_Save.TabIndex = 1;
            this.CB_Save.Text = "Save";
            this.CB_Save.UseVisualStyleBackColor = true;
            this.CB_Save.Click += new System.EventHandler(this.CB_Save_Click);
            // 
            // CB_Reset
            // 
            this.CB_Reset.Location = new System.Drawing.Point(618, 12);
            this.CB_Reset.Name = "CB_Reset";
            this.CB_Reset.Size = new System.Drawing.Size(80, 25);
            this.CB_Reset.TabIndex = 2;
            this.CB_Reset.Text = "Reset";
            this.CB_Reset.UseVisualStyleBackColor = true;
            this.CB_Reset.Click += new System.EventHandler(this.CB_Reset_Click);
            // 
            // CB_Confirm
            // 
            this.CB_Confirm.Location = new System.Drawing.Point(706, 12);
            this.CB_Confirm.Name = "CB_Confirm";
            this.CB_Confirm.Size = new System.Drawing.Size(80, 25);
            this.CB_Confirm.TabIndex = 3;
            this.CB_Confirm.Text = "Confirm";
            this.CB_Confirm.UseVisualStyleBackColor = true;
            this.CB_Confirm.Click += new System.EventHandler(this.CB_Confirm_Click);
            // 
            // panelRecordHolder
            // 
            this.panelRecordHolder.AutoScroll = true;
            this.panelRecordHolder.Location = new System.Drawing.Point(530, 44);
            this.panelRecordHolder.Name = "panelRecordHolder";
            this.panelRecordHolder.Size = new System.Drawing.Size(256, 448);
            this.panelRecordHolder.TabIndex = 4;
            // 
            // DIALOG_ColorFixer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 505);
            this.Controls.Add(this.panelRecordHolder);
            this.Controls.Add(this.CB_Confirm);
            this.Controls.Add(this.CB_Reset);
            this.Controls.Add(this.CB_Save);
            this.Controls.Add(this.panelColorFixer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DIALOG_ColorFixer";
            this.Text = "Color Fixer";
            this.ResumeLayout(false);
        }
    }
}

/*
 * A fixed-size tool window that shows one version label and an OK button; clicking OK closes it,
 * and Dispose also releases the designer container when called with disposing true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ImgParser
{
	public class About : System.Windows.Forms.Form
	{				
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		private System.ComponentModel.Container components = null;

		public About()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(104, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 32);
			this.label1.TabIndex = 0;
			this.label1.Text = "Image Parser Version beta 2004.1.1";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(144, 128);
			this.button1.Name = "button1";
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.okAboutClick);

			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 184);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "About";
			this.Text = "About Image Parser";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Bound to the OK button's Click event in InitializeComponent, so OK is the only control
		/// that acts.
		/// </summary>
		private void okAboutClick(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}

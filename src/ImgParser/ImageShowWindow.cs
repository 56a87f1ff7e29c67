/*
 * Shows a bitmap stretched to fill a fixed window whose client area is set to the given size. When
 * the window closes, it asks whether to save the image, saves it as GIF, BMP or JPEG according to
 * the save dialog's filter choice, and then disposes itself, which also disposes the bitmap.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ImgParser
{
	/// <summary>
	/// Summary description for ImageShowWindow.
	/// </summary>
	public class ImageShowWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox;
		private System.ComponentModel.Container components = null;

		private System.Drawing.Bitmap bmp=null;

		public ImageShowWindow(System.Drawing.Bitmap image, string name, System.Drawing.Size size)
		{
			InitializeComponent();
			pictureBox.Image = image;
			// The window keeps the caller's bitmap rather than a copy, and Dispose frees it, so
			// the caller must not use or dispose that bitmap once the window is gone.
			bmp = image;
			this.Text = name;
			ClientSize = size;
		}
		
 		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				bmp.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(292, 273);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			// 
			// ImageShowWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.pictureBox);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageShowWindow";
			this.Text = "ImageShowWindow";
			this.Closed += new System.EventHandler(this.ImageShowWindow_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void ImageShowWindow_Closed(object sender, System.EventArgs e)
		{
			DialogResult result=MessageBox.Show("Do you want to save this image?","Image Parser",MessageBoxButtons.YesNo);
			if (result==DialogResult.Yes)
			{
				SaveFileDialog saveFileDialog1=new SaveFileDialog();
				saveFileDialog1.Filter="gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|jpg files (*.jpp)|*.jpg";
				saveFileDialog1.FilterIndex=1;
				saveFileDialog1.RestoreDirectory=true;
				if (saveFileDialog1.ShowDialog()==DialogResult.OK)
				{
					ImageFormat format;
					// FilterIndex counts from 1 in the order of the three filter entries; any
					// other value falls back to BMP.
					switch (saveFileDialog1.FilterIndex)
					{
						case 1:format=ImageFormat.Gif;break;
						case 2:format=ImageFormat.Bmp;break;
						case 3:format=ImageFormat.Jpeg;break;
						default:format=ImageFormat.Bmp;break;
					}
					bmp.Save(saveFileDialog1.FileName,format);
				}
			}
			// The save must come before this call, because Dispose also frees bmp.
			this.Dispose();
		}
	}
}

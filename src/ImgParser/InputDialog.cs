/*
 * A fixed dialog with no control box that asks for one line of text under a given caption and
 * label. OK closes it only when the box holds text, and Content then returns that text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ImgParser
{
	/// <summary>
	/// Summary description for InputDialog.
	/// </summary>
	public class InputDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox content;
		public System.Windows.Forms.Label subject;
		public System.Windows.Forms.Button ok;
		private System.ComponentModel.Container components = null;

		public InputDialog(string caption, string subjectName)
		{
			InitializeComponent();
			this.Text=caption;
			this.subject.Text=subjectName;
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
			this.subject = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.content = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// subject
			// 
			this.subject.Location = new System.Drawing.Point(40, 40);
			this.subject.Name = "subject";
			this.subject.Size = new System.Drawing.Size(112, 23);
			this.subject.TabIndex = 0;
			this.subject.Text = "Subject";
			this.subject.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(128, 88);
			this.ok.Name = "ok";
			this.ok.TabIndex = 2;
			this.ok.TabStop = false;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// content
			// 
			this.content.HideSelection = false;
			this.content.Location = new System.Drawing.Point(168, 40);
			this.content.Name = "content";
			this.content.Size = new System.Drawing.Size(120, 20);
			this.content.TabIndex = 1;
			this.content.TabStop = false;
			this.content.Text = "";
			// 
			// InputDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 133);
			this.ControlBox = false;
			this.Controls.Add(this.content);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.subject);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "InputDialog";
			this.Text = "InputDialog";
			this.ResumeLayout(false);

		}
		#endregion

		private void ok_Click(object sender, System.EventArgs e)
		{
			// Empty text keeps the dialog open with a prompt; any other text, even a single space,
			// closes it.
			if (this.content.Text.Length==0)
				MessageBox.Show("Please input a data in the above box!");
			else 
				this.Close();
		}
		/// <summary>
		/// Returns whatever the box holds when called; once OK has closed the dialog, this is not
		/// empty.
		/// </summary>
		public string Content()
		{
			return this.content.Text;
		}
	}
}

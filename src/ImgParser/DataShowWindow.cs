/*
 * Shows a DataTable in a grid that fills the window, captioned with the table's name, and offers
 * to save the rows when the window closes. The save takes its format from the filter chosen in the
 * dialog: fixed-width text whose row layout depends on the table name's prefix, or raw 32-bit
 * floats for every cell in row order. The close handler disposes the window at its end whether or
 * not anything was saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace ImgParser
{
	public class DataShowWindow : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dataGrid;

		private System.Data.DataTable m_dataTable;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The table is held by reference, so edits made in the grid are what the close handler
		/// later writes.
		/// </summary>
		public DataShowWindow(System.Data.DataTable dataSource)
		{
			InitializeComponent();
			m_dataTable = dataSource;
			dataGrid.CaptionText = m_dataTable.TableName;
			dataGrid.DataSource = m_dataTable;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.dataGrid = new System.Windows.Forms.DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.DataMember = "";
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(0, 0);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(292, 273);
			this.dataGrid.TabIndex = 0;
			// 
			// DataShowWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this.dataGrid);
			this.Name = "DataShowWindow";
			this.Text = "DataShowWindow";
			this.Closed += new System.EventHandler(this.DataShowWindow_Closed);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void DataShowWindow_Closed(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult result = 
				System.Windows.Forms.MessageBox.Show("Do you want to save this set of data?",
				"Image Parser",System.Windows.Forms.MessageBoxButtons.YesNo);

			if(result == DialogResult.Yes)
			{
				// Filter entry 1 is text and entry 2 is binary; FilterIndex starts on text.
				System.Windows.Forms.SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = "ASC files (*.txt)|*.txt|Binary files (*.dat)|*.dat" ;
				saveFileDialog1.FilterIndex = 1;
				saveFileDialog1.RestoreDirectory = true ;

				// Cancelling the dialog saves nothing but still reaches the Dispose below.
				if(saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The using block closes the stream after either case, even though closing the
					// writer already closes it.
					using(Stream stream = saveFileDialog1.OpenFile())
					switch(saveFileDialog1.FilterIndex)
					{
						case 1:
							// write to the text file
							StreamWriter writer = new StreamWriter(stream);
							foreach(DataRow dataRow in m_dataTable.Rows)
							{
								// Nodes rows: column 0 right-aligned in 8 characters, every other
								// column in scientific notation with 5 decimals in 20 characters,
								// so 1.5 is written as 1.50000E+000.
								if(m_dataTable.TableName.StartsWith("Nodes"))
								{
									writer.Write("{0,8}",dataRow[m_dataTable.Columns[0]]);
									for(int i=1; i<m_dataTable.Columns.Count; i++)
										writer.Write("{0,20:E5}",dataRow[m_dataTable.Columns[i]]);
								}
								else if(m_dataTable.TableName.StartsWith("Elements"))
								{
									// Elements rows: columns from index 1 on in 6-character
									// fields, then four fixed values, then column 0 last, so the
									// row's first column moves to the end of the line.
									for(int i=1; i<m_dataTable.Columns.Count; i++)
										writer.Write("{0,6}",dataRow[m_dataTable.Columns[i]]);
									writer.Write("{0,6}{1,6}{2,6}{3,6}","1","1","1","0");
									writer.Write("{0,6}",dataRow[m_dataTable.Columns[0]]);
								}
								else if(m_dataTable.TableName.StartsWith("Surface"))
								{
									// Surface rows follow the Elements layout but with nine fixed
									// values before column 0.
									for(int i=1; i<m_dataTable.Columns.Count; i++)
										writer.Write("{0,6}",dataRow[m_dataTable.Columns[i]]);
									writer.Write("{0,6}{1,6}{2,6}{3,6}","0","0","0","0");
									writer.Write("{0,6}{1,6}{2,6}{3,6}{4,6}","1","4","3","1","0");
									writer.Write("{0,6}",dataRow[m_dataTable.Columns[0]]);
								}
								else
								{
									// Any other table is written tab-separated, with a tab after
									// the last cell too.
									foreach(DataColumn dataColumn in m_dataTable.Columns)  
										writer.Write(dataRow[dataColumn] + "\t");  
								}
								writer.WriteLine();
							}
							writer.Close();
							break;

						case 2:
							// write to the "binary file"
							BinaryWriter binWriter = new BinaryWriter(stream);
							foreach(DataRow dataRow in m_dataTable.Rows)
							{
								foreach(DataColumn dataColumn in m_dataTable.Columns)
								{
									// Every cell goes through Convert.ToSingle and is written as 4
									// bytes with no header or row marker, so a reader must know
									// the column count; a cell that cannot convert throws here.
									binWriter.Write(Convert.ToSingle(dataRow[dataColumn]));
								}
							}
							binWriter.Close();
							break;
					}
					

				}
			}
			// Runs from the Closed event, so the form is already closed when it is disposed.
			this.Dispose();
		}
	}
}

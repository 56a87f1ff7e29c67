using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace ImgParser
{
public partial class ImageParser
{
	private void openXYFile_Click(object sender, System.EventArgs e)
	{
		string fileName = OpenImageFile();
		if(fileName==null)
			return;
		xyImage = new XYImage(fileName);
		work2DImg = null;
		ShowOpenedImage(xyImage);
	}

	private void open2DFile_Click(object sender, System.EventArgs e)
	{
		string fileName = OpenImageFile();
		if(fileName==null)
			return;
		xyImage = null;
		work2DImg = new TwoDimImage(fileName);
		ShowOpenedImage(work2DImg);
	}

	/// <summary>
	/// Asks for one image file, as open3DFile_Click asks for several; null when cancelled.
	/// </summary>
	private string OpenImageFile()
	{
		OpenFileDialog Dlg = new OpenFileDialog();
		Dlg.Filter = "gif files (*.gif)|*.gif|bmp files (*.bmp)|*.bmp|jpg files (*.jpp)|*.jpg|All files (*.*)|*.*";
		Dlg.FilterIndex =1;
		Dlg.RestoreDirectory = true;
		return Dlg.ShowDialog()==DialogResult.OK ? Dlg.FileName : null;
	}

	/// <summary>
	/// The opened image becomes the whole region of interest; a 3D stack that was open is dropped
	/// with its slice bar, box and timer.
	/// </summary>
	private void ShowOpenedImage(Image opened)
	{
		threeDImg = null;
		sliceNoBar.Visible = false;
		sliceNoBox.Visible = false;
		threeDTimer.Enabled = false;
		img = opened;
		roiImg = opened;
		roiRect = new Rectangle(0,0,opened.XPixelNo,opened.YPixelNo);
		mouseSelectRect = new Rectangle();
		InitializeProperty();
		DrawPicture();
	}

	/// <summary>
	/// Asks for the number of zones n, then for the highest grey level of each zone but the last;
	/// grey levels above the last bound fall in zone n-1.
	/// </summary>
	private void defineZone2D_Click(object sender, System.EventArgs e)
	{
		try
		{
			InputDialog f=new InputDialog("Define Material Zones","Number of zones:");
			f.ShowDialog();
			int zoneNo = int.Parse(f.Content());
			f.Dispose();
			int[] table = new int[256];
			int low = 0;
			for(int zone=0; zone<zoneNo; zone++)
			{
				int high = 255;
				if(zone<zoneNo-1)
				{
					f=new InputDialog("Define Material Zones","Highest gray of zone "+(zone+1)+":");
					f.ShowDialog();
					high = int.Parse(f.Content());
					f.Dispose();
				}
				for(int g=low; g<=high && g<256; g++)
					table[g] = zone;
				low = Math.Max(low,high+1);
			}
			work2DImg.MaterialZoneTable = table;
			work2DImg.MaterialZoneNo = zoneNo;
		}
		catch (Exception er)
		{
			MessageBox.Show("Define Zone: "+er.ToString());
		}
	}

	private void summary2D_Click(object sender, System.EventArgs e)
	{
		MessageBox.Show(string.Format("Nodes: {0}\nElements: {1}\nElement size: {2} pixels\nX scale: {3} unit/pixel\nY scale: {4} unit/pixel\nMaterial zones: {5}",
			work2DImg.NodeList.Count,work2DImg.ElementList.Count,work2DImg.ElementSize,work2DImg.XScale,work2DImg.YScale,work2DImg.MaterialZoneNo),
			"Summary of the 2D mesh");
	}

	private void summary3D_Click(object sender, System.EventArgs e)
	{
		// A meshed body holds one list of bricks a slice; a loaded element file holds the bricks.
		int elements = 0;
		if(threeDImg.ElementList!=null)
			foreach(object o in threeDImg.ElementList)
				elements += o is ArrayList ? ((ArrayList)o).Count : 1;
		MessageBox.Show(string.Format("Slices: {0}\nNodes: {1}\nElements: {2}\nSurface elements: {3}\nElement size: {4} pixels\nX scale: {5} unit/pixel\nY scale: {6} unit/pixel\nZ scale: {7} unit/slice\nMaterial zones: {8}",
			threeDImg.SliceFileNames==null?0:threeDImg.FileNumber,threeDImg.NodeList==null?0:threeDImg.NodeList.Count,elements,threeDImg.SurfaceElementList==null?0:threeDImg.SurfaceElementList.Count,
			threeDImg.ElementSize,threeDImg.XScale,threeDImg.YScale,threeDImg.ZScale,threeDImg.MaterialZoneNo),
			"Summary of the 3D mesh");
	}

	private void xProjection3D_Click(object sender, System.EventArgs e)
	{
		DrawDoubleArray(Project3D(true));
	}

	private void zProjection3D_Click(object sender, System.EventArgs e)
	{
		DrawDoubleArray(Project3D(false));
	}

	/// <summary>
	/// Sums the attenuation of every pixel of the stack along x (a slice by height picture) or
	/// along z, across the slices (a width by height picture). A pixel is white, gray or black by
	/// the third of the grey range it falls in.
	/// </summary>
	private double[,] Project3D(bool alongX)
	{
		int current = threeDImg.Work2DImgIndex;
		double[,] sum = null;
		for(int z=0; z<threeDImg.FileNumber; z++)
		{
			threeDImg.Work2DImgIndex = z;
			TwoDimImage slice = threeDImg.Work2DImg;
			if(sum==null)
				sum = alongX ? new double[threeDImg.FileNumber,slice.YPixelNo] : new double[slice.XPixelNo,slice.YPixelNo];
			for(int x=0; x<slice.XPixelNo; x++)
				for(int y=0; y<slice.YPixelNo; y++)
				{
					int coef = attenuationCoef[2-slice.GetPointGrayscale(x,y)*3/256];
					if(alongX)
						sum[z,y] += coef;
					else
						sum[x,y] += coef;
				}
			slice.Dispose();
		}
		threeDImg.Work2DImgIndex = current;
		return sum;
	}
}
}

using System;
using System.Drawing;
using System.Collections;
namespace ImgParser
{
	/// <summary>
	/// Summary description for ThreeDimImage.
	/// </summary>
	public class ThreeDimImage: IDisposable
	{
		private string[] m_sliceFileNames;
		private int m_work2DImgIndex;
		private Rectangle m_roiRect; //the interest region
		private TwoDimImage m_work2DImg;
        public Line[] Outlines;
		private int[] m_sliceToElement;
		public int[] MaterialZoneTable=new int[256];
		public int MaterialZoneNo=1;
		protected int m_elementSize;
		protected double m_xScale=1;
		protected double m_yScale=1;
		protected double m_zScale=1;
		protected ArrayList m_nodeList;
		protected ArrayList m_surfaceElementList;
		protected ArrayList m_elementList;
		public ThreeDimImage()
		{
			m_nodeList=new ArrayList();
			m_elementList=new ArrayList();
			m_surfaceElementList=new ArrayList();
		}
		/// <summary>
		/// The file names are sorted in place, so slice order is alphabetical and the caller's
		/// array gets reordered. The ROI starts as the whole first slice.
		/// </summary>
		public ThreeDimImage(string[] fileNames)
		{
			this.SliceFileNames=fileNames;
			Array.Sort(SliceFileNames);
			this.Work2DImgIndex=0;
			RoiRect=new Rectangle(new Point(0,0),(new Bitmap(SliceFileNames[Work2DImgIndex])).Size);
			// Both arrays hold one entry per slice, indexed by Work2DImgIndex.
			m_sliceToElement = new int[FileNumber];
			Outlines = new Line[FileNumber];
		}
		public string[] SliceFileNames
		{
			get {return m_sliceFileNames;}
			set {m_sliceFileNames=value;}
		}
		public int FileNumber
		{
			get {return this.SliceFileNames.GetLength(0);}
		}
		public int Work2DImgIndex
		{
			get {return m_work2DImgIndex;}
			set {m_work2DImgIndex=value;}

		}
		public Rectangle RoiRect
		{
			get {return m_roiRect;}
			set {m_roiRect=value;}
		}
		/// <summary>
		/// Each get reloads the slice from disk and builds a new TwoDimImage, so changes made to an
		/// earlier instance are lost.
		/// </summary>
		public TwoDimImage Work2DImg
		{
			get 
			{
				Bitmap image=new Bitmap(SliceFileNames[Work2DImgIndex]);
				// The image is cropped only when the ROI is smaller in both height and width; if
				// either side matches the full image, the full slice is used.
				if (RoiRect.Height<image.Height)
						if (RoiRect.Width<image.Width)
						image=image.Clone(RoiRect, System.Drawing.Imaging.PixelFormat.DontCare);
				m_work2DImg =new TwoDimImage(image);
				return m_work2DImg;
			}
			set {m_work2DImg=value;} 
		}
        /// <summary>
        /// Stores the outline in the slot of the current working slice, so set Work2DImgIndex
        /// first.
        /// </summary>
        public void GetOutline(Line l)
        {
            Outlines[m_work2DImgIndex] = l;
        }
        public int[] SliceToElement
		{
			get {return m_sliceToElement;}
		}
		public double XScale
		{
			get {return m_xScale;}
			set {m_xScale=value;}
		}
		public double YScale
		{
			get {return m_yScale;}
			set {m_yScale=value;}
		}
		public double ZScale
		{
			get {return m_zScale;}
			set {m_zScale=value;}
		}
		public int ElementSize
		{
			get {return m_elementSize;}
			set {m_elementSize=value;}
		}
		public ArrayList NodeList
		{
			get {return m_nodeList;}
			set {m_nodeList=value;}
		}
		public ArrayList SurfaceElementList
		{
			get {return m_surfaceElementList;}
			set {m_surfaceElementList=value;}
		}

		public ArrayList ElementList
		{
			get {return m_elementList;}
			set {m_elementList=value;}
		}
		public void Dispose()
		{
			m_elementList=null;
			m_nodeList=null;
			m_sliceFileNames=null;
		}
	}
}

/*
 * Holds a stack of slice images read from files, with one outline per slice and a region of
 * interest. From these it builds a 3D brick mesh by meshing each outlined slice with TwoDimImage
 * and extruding its squares by one slice. Work2DImgIndex selects the current slice: Work2DImg
 * loads that slice and GetOutline stores its outline, so set the index before using either.
 * MeshImage moves the index through every slice and puts it back at the end.
 */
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
		/// <summary>
		/// Creates the three lists but leaves SliceFileNames, Outlines and SliceToElement null.
		/// </summary>
		public ThreeDimImage()
		{
			m_nodeList=new ArrayList();
			m_elementList=new ArrayList();
			m_surfaceElementList=new ArrayList();
		}
		public ThreeDimImage(string[] fileNames)
		{
			// Sorting in place also reorders the caller's array, since the property holds the same
			// reference; slice order is file-name order.
			this.SliceFileNames=fileNames;
			Array.Sort(SliceFileNames);
			this.Work2DImgIndex=0;
			using(Bitmap first=new Bitmap(SliceFileNames[Work2DImgIndex]))
				RoiRect=new Rectangle(new Point(0,0),first.Size);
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
		public TwoDimImage Work2DImg
		{
			get 
			{
				// Each read reopens the file and builds a new TwoDimImage, so a value stored
				// through the setter is replaced on the next get.
				Bitmap image=new Bitmap(SliceFileNames[Work2DImgIndex]);
				// The image is cropped only when RoiRect is smaller than the image in both height
				// and width. For example, a 512x512 slice with RoiRect (10,10,200,100) becomes a
				// 200x100 image; a full-size RoiRect keeps the whole slice.
				if (RoiRect.Height<image.Height)
						if (RoiRect.Width<image.Width)
						using(Bitmap whole=image)
							image=whole.Clone(RoiRect, System.Drawing.Imaging.PixelFormat.DontCare);
				m_work2DImg =new TwoDimImage(image);
				return m_work2DImg;
			}
			set {m_work2DImg=value;} 
		}
        public void GetOutline(Line l)
        {
            // Stores the line as the outline of the current slice, replacing any earlier outline
            // for that slice.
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
		/// <summary>
		/// Meshes each slice that has an outline with the 2D mesher and stands every square on it
		/// as an 8-node brick from slice z to z+1: nodes 1-4 at z, 5-8 above them, then the zone.
		/// ElementList gets one list of bricks a slice, SliceToElement points each slice at its
		/// list, and ElementList stays null when no brick is made. A brick face that no other
		/// brick shares goes to SurfaceElementList as its four nodes, the brick and the face's
		/// signed axis (+-1 x, +-2 y, +-3 z).
		/// </summary>
		public void MeshImage()
		{
			// Saved so the caller's current slice can be restored after the loop has visited every
			// slice.
			int current=Work2DImgIndex;
			m_nodeList=new ArrayList();
			m_surfaceElementList=new ArrayList();
			m_elementList=null;
			ArrayList elementList=new ArrayList();
			Hashtable nodeIndex=new Hashtable();
			Hashtable faceCount=new Hashtable();
			ArrayList faces=new ArrayList();
			// Each row gives four brick corner positions and the face's signed axis. For example,
			// {0,3,2,1,-3} is the bottom face at z and {4,5,6,7,3} is the top face at z+1.
			int[,] faceNodes=new int[6,5]{{0,3,2,1,-3},{4,5,6,7,3},{0,1,5,4,-2},{2,3,7,6,2},{0,4,7,3,-1},{1,2,6,5,1}};
			int brickNo=0;
			for(int z=0;z<FileNumber;z++)
			{
				ArrayList slice=new ArrayList();
				// Every slice gets its own list, even when empty, so SliceToElement[z] equals z
				// here.
				m_sliceToElement[z]=elementList.Count;
				elementList.Add(slice);
				if(Outlines[z]==null||Outlines[z].PointCount==0)
					continue;
				Work2DImgIndex=z;
				TwoDimImage img=Work2DImg;
				// The mesher gets a copy of the point list because it adds and removes points on
				// its outline; the stored outline is left as it is.
				img.Outline=new Line((ArrayList)Outlines[z].PointList.Clone());
				img.ElementSize=m_elementSize;
				img.MaterialZoneTable=MaterialZoneTable;
				img.MaterialZoneNo=MaterialZoneNo;
				img.MeshImage();
				foreach(int[] el in img.ElementList)
				{
					int[] brick=new int[9];
					for(int k=0;k<8;k++)
					{
						// k%4 picks the corner of the 2D square, and k/4 puts corners 4 to 7 one
						// layer up. For example, k=6 is square corner 2 on layer z+1.
						GrayPoint p=(GrayPoint)img.NodeList[el[k%4]];
						p=new GrayPoint(p.X,p.Y,z+k/4,0);
						// Nodes are merged through this text key, so bricks in neighbouring slices
						// share the nodes of their common layer.
						string key=p.X+","+p.Y+","+p.Z;
						if(!nodeIndex.ContainsKey(key))
						{
							nodeIndex[key]=m_nodeList.Count;
							m_nodeList.Add(p);
						}
						brick[k]=(int)nodeIndex[key];
					}
					// The last entry carries the zone of the 2D square, el[4].
					brick[8]=el[4];
					slice.Add(brick);
					for(int f=0;f<6;f++)
					{
						int[] face=new int[]{brick[faceNodes[f,0]],brick[faceNodes[f,1]],brick[faceNodes[f,2]],brick[faceNodes[f,3]],brickNo,faceNodes[f,4]};
						// Sorting the four node indices gives the same key for a face seen from
						// either of its bricks, whatever the winding.
						int[] sorted=new int[]{face[0],face[1],face[2],face[3]};
						Array.Sort(sorted);
						string key=string.Join(",",sorted);
						faceCount[key]=faceCount.ContainsKey(key)?(int)faceCount[key]+1:1;
						faces.Add(new object[]{key,face});
					}
					brickNo++;
				}
			}
			// A face counted once belongs to a single brick and so lies on the boundary; faces
			// shared by two bricks are dropped.
			foreach(object[] f in faces)
				if((int)faceCount[f[0]]==1)
					m_surfaceElementList.Add(f[1]);
			Work2DImgIndex=current;
			// When no slice produced a brick, for example when no outline was set, ElementList
			// stays null.
			if(brickNo>0)
				m_elementList=elementList;
		}
		public void Dispose()
		{
			// Only drops references; Outlines and the surface list are kept.
			m_elementList=null;
			m_nodeList=null;
			m_sliceFileNames=null;
		}
	}
}

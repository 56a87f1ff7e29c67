/*
 * A grey-level image with an outline that is meshed into square elements of ElementSize pixels
 * inside it. MeshImage closes and trims the outline, then scans it row by row with
 * GetHorizontalScan and IsCrossedBoundary to find pairs of crossings. It lays a row of squares
 * between each pair, sharing nodes with the row above, and finally renumbers the nodes into sorted
 * order. Each element is five ints: four node indices and a material zone taken from the mean grey
 * of its square.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;


namespace ImgParser
{
	/// <summary>
	/// Summary description for TwoDimImage.
	/// </summary>
	public class TwoDimImage:Image,IDisposable
	{
		protected int[] m_histogram;
		protected Line m_outline;
		protected int m_elementSize;
		public int[] MaterialZoneTable=new int[256];
		public int MaterialZoneNo=1;
		protected double m_xScale=1;
		protected double m_yScale=1;
		protected ArrayList m_nodeList=new ArrayList();
		protected ArrayList m_elementList=new ArrayList();
		
		public TwoDimImage(Bitmap img):base(img)
		{
            m_outline = new Line();
		}
		public TwoDimImage(string filePath):base(filePath)
		{
            m_outline = new Line();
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
		public Line Outline
		{
			get {return m_outline;}
			set {m_outline=value;}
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
		public ArrayList ElementList
		{
			get {return m_elementList;}
			set {m_elementList=value;}
		}
		/// <summary>
		/// The number of pixels of each grey level 0 to 255, counted anew at each read.
		/// </summary>
		public int[] Histogram
		{
			get
			{
				m_histogram=new int[256];
				for(int i=0;i<XPixelNo;i++)
					for(int j=0;j<YPixelNo;j++)
						m_histogram[GetPointGrayscale(i,j)]++;
				return m_histogram;
			}
		}
		/// <summary>
		/// The material zone of the w x h square at (x, y): the zone that MaterialZoneTable gives
		/// the mean grey level of its pixels.
		/// </summary>
		public int GetMaterialZone(int x, int y, int w, int h)
		{
			int sum=0;
			for(int i=0;i<w;i++)
				for(int j=0;j<h;j++)
					sum+=GetPointGrayscale(x+i,y+j);
			// The mean is rounded down by integer division. For example, a 2x2 square with greys
			// 10, 11, 12 and 13 sums to 46, giving 11 and so MaterialZoneTable[11]. A w or h of 0
			// divides by zero.
			return MaterialZoneTable[sum/(w*h)];
		}
		public void MeshImage()
		{
			// An empty outline returns before the lists are reset, so any earlier mesh is kept.
			if (m_outline.PointCount==0) return;
			// Closes the outline by repeating its start point at the end.
			if (!m_outline.StartPoint.Equals(m_outline.EndPoint))
				m_outline.PointList.Add(m_outline.StartPoint);
			
			this.m_nodeList=new ArrayList();
			this.m_elementList=new ArrayList();

			// A size of 1 or less only shows a message and leaves both lists empty.
			if (m_elementSize<=1)
				MessageBox.Show("Please Define the Size of Element as more than 1 pixel!");
			else
			{
                m_outline = GetBorderLine(m_outline, m_elementSize);
                // Removes a doubled-back tail at both ends. For example, [A,B,C,D,B,A] has B at
                // index 1 and at Count-2, so A is dropped from each end, giving [B,C,D,B]; then C
                // differs from D and the loop stops.
                if (m_outline.PointCount > 3)
					for(;m_outline.PointList[1].Equals(m_outline.PointList[m_outline.PointCount-2]);m_outline.PointList.RemoveAt(m_outline.PointCount-1))
						m_outline.PointList.RemoveAt(0);
				
				m_outline.SmoothLine(m_elementSize);
				m_outline.GridLine(m_elementSize);

				ArrayList lineList=GetHorizontalScan();
				int startIndex=0, endIndex=0,preY=0;
				foreach (GrayPoint[] line in lineList)
				{
					// endIndex is moved only when a new row starts, so lookups cover just the
					// nodes made before this row, beginning at startIndex.
					if (line[0].Y>preY)
						endIndex=this.m_nodeList.Count;
					// For example, a span from x=10 to x=40 with size 10 gives 30/10+1 = 4 nodes
					// and 3 squares.
					int numBetween=(line[1].X-line[0].X)/m_elementSize+1;
					//create nodes along the scan line
					int[] tmp=new int[numBetween];
					for(int j=0;j<numBetween;j++)
					{
						GrayPoint NewP=new GrayPoint(line[0].X+j*m_elementSize,line[0].Y);
						// A node already made as the lower edge of the row above is reused. Each
						// hit moves startIndex past it, so later matches are searched further
						// along.
						int index=m_nodeList.IndexOf(NewP,startIndex,endIndex-startIndex);
						if (index<0)
						{
							tmp[j]=m_nodeList.Count;
							m_nodeList.Add(NewP);
						}
						else
						{
							tmp[j]=index;
							startIndex=index+1;
						}
					}
					int last=m_nodeList.Count;
					//create nodes along the following line
					for(int j=0;j<numBetween;j++)
					{
						// Lower-edge nodes are always new; the next row's scan may reuse them.
						GrayPoint NewP=new GrayPoint(line[0].X+j*m_elementSize,line[0].Y+m_elementSize);
						m_nodeList.Add(NewP);		
					}
					//create elements
					for(int j=0;j<numBetween-1;j++)
					{
						// Corners go top-left, top-right, bottom-right, bottom-left. The zone is
						// read from the square whose top-left is element[0].
						int[] element=new int[5];
						element[0]=tmp[j];
						element[1]=tmp[j+1];
						element[2]=last+j+1;
						element[3]=last+j;
						element[4]=GetMaterialZone(((GrayPoint)m_nodeList[element[0]]).X,((GrayPoint)m_nodeList[element[0]]).Y,m_elementSize,m_elementSize);
						ElementList.Add(element);
					}

					preY=line[0].Y;
				}
				//sort
				for(int j=0;j<m_nodeList.Count;j++)
				{
					// Each node's creation index is parked in Z so that the old-to-new map can be
					// built after the sort.
					GrayPoint p=(GrayPoint)m_nodeList[j];
					p.Z=j;
					m_nodeList[j]=p;
				}
				m_nodeList.Sort(); 
				int[] index0=new int[m_nodeList.Count];
				for(int j=0;j<m_nodeList.Count;j++)
				{
					// index0 maps a creation index to its sorted position. For example, the node
					// made sixth that sorts first gives index0[5]=0. Z is then cleared.
					index0[((GrayPoint)m_nodeList[j]).Z]=j;
					GrayPoint p=(GrayPoint)m_nodeList[j];
					p.Z=0;
					m_nodeList[j]=p;
				}
				foreach (int[] element in ElementList)
				{
					// Only the four node indices are remapped; element[4], the zone, stays as it
					// is.
					element[0]=index0[element[0]];	
					element[1]=index0[element[1]];
					element[2]=index0[element[2]];
					element[3]=index0[element[3]];
				}
			} 
		}
		private ArrayList GetHorizontalScan()
		{
			ArrayList lineList=new ArrayList();
			// Repeats the same end trimming on the outline as it now stands.
			for(;m_outline.PointList[1].Equals(m_outline.PointList[m_outline.PointCount-2]);m_outline.PointList.RemoveAt(m_outline.PointCount-1))
				m_outline.PointList.RemoveAt(0);//舍弃外边界线起点两端的连接线
			
			ArrayList tmp =(ArrayList)m_outline.PointList.Clone();
			// Drops the first point, which is repeated as the last point of the closed outline, so
			// each vertex is tested once.
			tmp.RemoveAt(0);
			tmp.Sort();
			//find the intersecting of the boundary line and the horizontal line
			int preY=0;
			bool findStartPoint=false;
			GrayPoint preP=(GrayPoint)tmp[0];
			int startIndex=0;//表示下一次从PointList的第startIndex个点开始搜索
			for(int i=0;i<tmp.Count;i++)
			{
				//当前点与前一个点不同时，重置起始搜索点为0
				if (i>0&&!tmp[i].Equals(tmp[i-1]))
					startIndex=0;
				if (this.IsCrossedBoundary((GrayPoint)tmp[i],ref startIndex))
				{
					// The first crossing opens a span, and the next crossing on the same row
					// closes it as a [left, right] pair.
					if (!findStartPoint)
					{
						preY=((GrayPoint)tmp[i]).Y;
						preP=(GrayPoint)tmp[i];
						findStartPoint=true;
					}
					else if(preY!=((GrayPoint)tmp[i]).Y)
					{
						// A crossing on another row while a span is still open means the earlier
						// crossing was unpaired; it is reported and the new point opens a span.
						string message=string.Format("The outline is open or crossed at {0}",preY);
						MessageBox.Show(message);
						preY=((GrayPoint)tmp[i]).Y;
						preP=(GrayPoint)tmp[i];
						findStartPoint=true;
					}
					else
					{
						GrayPoint tmpP=(GrayPoint)tmp[i];
						GrayPoint[] line=new GrayPoint[2] {preP,tmpP};
						lineList.Add(line);
						findStartPoint=false;
					}
				}
			}
			return lineList;
		}
		private bool IsCrossedBoundary(GrayPoint p, ref int startIndex)
		{
			// Looks for the point in the outline from startIndex on; if it is not found, it is not
			// a crossing.
			int index=m_outline.PointList.IndexOf(p,startIndex);
			if (index<0) 
				return false;
			startIndex=index+1;
			GrayPoint preP,nextP;
			if (index==0)
			{
				// Index 0 is the start of the closed outline, so its predecessor is the point
				// before the repeated end, at Count-2.
				preP=(GrayPoint)m_outline.PointList[m_outline.PointCount-2];
				nextP=(GrayPoint)m_outline.PointList[1]; 
			}
			else
			{
				preP=(GrayPoint)m_outline.PointList[index-1];
				nextP=(GrayPoint)m_outline.PointList[index+1];
			}
			// The neighbours must lie on opposite sides of the row, with "equal" counted on the
			// lower side. For example, y values 5, 6, 7 cross. Both 5, 6, 5 and 7, 6, 7 do not,
			// since the outline only touches the row there.
			if (preP.Y >p.Y&&nextP.Y<=p.Y)
				return true;
			else if (preP.Y<=p.Y&&nextP.Y>p.Y)
				return true;
			return false;
		}	
		#region IDisposable methods
		public void Dispose()
		{
			this.m_histogram=null;
			this.m_elementList=null;
			this.m_nodeList=null;
			// Releases the outline and the base image as well as dropping the lists.
			this.m_outline.Dispose();
			base.Dispose();
		}
		#endregion
	}
}

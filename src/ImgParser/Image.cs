/*
 * Traces boundaries in a bitmap from grey levels and Sobel gradients, and defines the point,
 * direction and polyline types this tracing uses. Image turns pixels into luminance, clamps
 * coordinates to the picture, and searches square or rotated neighbourhoods for the point with the
 * strongest distance-weighted gradient whose grey level stays close to the starting point's.
 * GetBorderLine advances from both ends of a segment with these searches until they meet, and
 * chains segments into a whole line. Line keeps its points in an ArrayList that its methods
 * replace wholesale, and offers thinning, resampling, Bezier smoothing and snapping to a grid.
 * GrayPoint and Direction are value types, so methods change copies and must return them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ImgParser
{
	public class Image:IDisposable
	{
		// Pixel number in X axis of a Image.
		protected int m_xPixelNo;
		// The Y axis.
		protected int m_yPixelNo;
		// The raw data, which is a bitmap format.
		public Bitmap RawData;

		public int XPixelNo
		{
			get
			{
				return m_xPixelNo;
			}
			set
			{
				m_xPixelNo = value;
			}
		}

		public int YPixelNo
		{
			get
			{
				return m_yPixelNo;
			}
			set
			{
				m_yPixelNo = value;
			}
		}

		/// <summary>
		/// Width and height are one less than the pixel counts, so a 640x480 image gives (0, 0,
		/// 639, 479).
		/// </summary>
		public System.Drawing.Rectangle ClientRect
		{
			get
			{return new System.Drawing.Rectangle(0,0,XPixelNo-1,YPixelNo-1);}
		}

		/// <summary>
		/// One two-hundredth of width plus height, never below 2; a 640x480 image gives 1120/200 =
		/// 5 pixels.
		/// </summary>
		protected readonly int defaultPixelThreshold;
		/// <summary>
		/// A candidate border point must differ from the start point's grey level by less than
		/// this.
		/// </summary>
		protected readonly int defaultGrayscaleThreshold=5;
		
		public Image(Bitmap img)
		{
			RawData=img;
			XPixelNo = RawData.Width;
			YPixelNo = RawData.Height;
			defaultPixelThreshold = (XPixelNo+YPixelNo)/200;
			defaultPixelThreshold = defaultPixelThreshold<2?2:defaultPixelThreshold;
		}

		/// <summary>
		/// If loading fails a message is shown and the constructor returns early, leaving RawData
		/// null and the sizes and pixel threshold at zero.
		/// </summary>
		public Image(string filePath)
		{
			try
			{
				// A 32-bit copy of the file's picture, so SetPixel (Cut) works on indexed GIFs and JPEGs too.
				using(Bitmap file = new Bitmap(filePath))
					RawData = new Bitmap(file);
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show("Image Initialize: "+e.GetType().FullName);
				return;
			}
			XPixelNo = RawData.Width;
			YPixelNo = RawData.Height;
			defaultPixelThreshold = (XPixelNo+YPixelNo)/200;
			defaultPixelThreshold = defaultPixelThreshold<2?2:defaultPixelThreshold;
		}

		/// <summary>
		/// Adjust the input line onto the real boundary in the image.
		/// </summary>
		public Line AdjustBorderLine(Line l, int threshold)
		{
			ArrayList retList = new ArrayList();
			GrayPoint temp;
			// Thins the caller's line in place, keeping only points more than threshold away from
			// the last kept one, so the Line passed in is changed as well.
			l.NormalizeLine(threshold,false);

			try
			{
				for(int i = 0; i < l.PointList.Count ; i++ )				
				{
					// Each kept point snaps to the best border point within threshold pixels on
					// both axes; if an exception stops the loop, the points snapped so far are
					// still returned.
					temp = GetBorderPoint((GrayPoint)l.PointList[i], threshold);
					retList.Add(temp);
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("Image: AdjustBorderLine - "+e.ToString());
			}
			
			return new Line(retList);
		}

		public byte GetPointGrayscale(int i, int j)
		{
			int r, g, b;

			try
			{
				// Out-of-range coordinates are clamped to the nearest edge pixel, so the 3x3
				// gradient window repeats edge pixels.
				i  = ( i   < this.XPixelNo-1 ) ? i : (this.XPixelNo-1);
				i  = ( i   < 0               ) ? 0 : i;
				j  = ( j   < this.YPixelNo-1 ) ? j : (this.YPixelNo-1);
				j  = ( j   < 0               ) ? 0 : j;
				b  = RawData.GetPixel(	i, j ).ToArgb( );
				r  = ( b & 0xff0000 ) >> 16;
				g  = ( b & 0x00ff00 ) >> 8;
				b &=   0x0000ff;		
				// Alpha is masked away and the channels are weighted 0.299, 0.587 and 0.114; pure
				// red (255, 0, 0) gives 76.
				return ( byte ) ( r*0.299 + g*0.587 + b*0.114 );
			}
			catch(Exception e)
			{
				MessageBox.Show("Image:GetPointGrayscale - "+e.ToString());
				return 0;
			}
		}

		public GrayPoint GetNextPoint(GrayPoint p, double distance, Direction d)
		{
			// Each axis is rounded on its own, then Normalize clamps the point and refreshes its
			// grey level; p is a copy, so the caller's point is untouched.
			p.X += (int)Math.Round(d.X * distance);
			p.Y += (int)Math.Round(d.Y * distance);
			return Normalize(p);
		}

		public GrayPoint GetNextPoint(GrayPoint p, Direction d)
		{
			return GetNextPoint(p, 1, d);
		}

		public GrayPoint Normalize( GrayPoint p)
		{
			p.X = ( p.X < 0            ) ? 0            : p.X;
			p.X = ( p.X > XPixelNo - 1 ) ? XPixelNo - 1 : p.X;
			p.Y = ( p.Y < 0            ) ? 0            : p.Y;
			p.Y = ( p.Y > YPixelNo - 1 ) ? YPixelNo - 1 : p.Y;
			
			p.Grayscale=GetPointGrayscale(p.X,p.Y);
			
			return p;
		}

		public GrayPoint Normalize(int x,int y)
		{
			GrayPoint p=new GrayPoint(x,y);
			return Normalize(p);
		}

		public bool IsOnImageBoundary(GrayPoint a)
		{
			// True within the outer two rows or columns of the picture.
			if (a.X <= 1 | a.Y <= 1 | a.X >= XPixelNo-2 | a.Y >= YPixelNo-2)
			{
				return true;
			}
			return false;
		}

		public void GetGradient( GrayPoint p,  ref double grad,  ref Direction direct)
		{
			GetGradient( p.X, p.Y, ref grad, ref direct);
		}

		/// <summary>
		/// The Sobel gradient of the grey levels at (x, y): its strength in grad, its direction in
		/// direct. Pixels beyond the edge repeat the edge pixel.
		/// </summary>
		public void GetGradient(int x, int y, ref double grad, ref Direction direct)
		{
			// gx is the right column minus the left and gy the bottom row minus the top, weighted
			// 1, 2, 1; a vertical step from 0 to 100 gives gx = 400, gy = 0, grad 400 and
			// direction (1, 0).
			int gx = GetPointGrayscale(x+1,y-1)+2*GetPointGrayscale(x+1,y)+GetPointGrayscale(x+1,y+1)
				-GetPointGrayscale(x-1,y-1)-2*GetPointGrayscale(x-1,y)-GetPointGrayscale(x-1,y+1);
			int gy = GetPointGrayscale(x-1,y+1)+2*GetPointGrayscale(x,y+1)+GetPointGrayscale(x+1,y+1)
				-GetPointGrayscale(x-1,y-1)-2*GetPointGrayscale(x,y-1)-GetPointGrayscale(x+1,y-1);
			grad = Math.Sqrt(gx*gx+gy*gy);
			// Direction scales to unit length, and a flat area gives (0, 0).
			direct = new Direction(gx,gy);
		}

		/// <summary>
		/// Scores a quarter square of offsets (i, j) from 0 to size, rotated by direct's angle
		/// minus 45 degrees so the square's (1, 1) diagonal points along direct, and returns the
		/// pixel with the highest gradient divided by (distance - 0.9) squared. At distance 1 the
		/// divisor is 0.01, so near pixels outweigh far ones by far. If no pixel qualifies, a
		/// itself is returned.
		/// </summary>
		public GrayPoint GetBorderPoint(GrayPoint a, int size, Direction direct)
		{
			double angle,temp;
			GrayPoint maxPoint;
			double maxValue, grad;

			maxPoint=a;
			maxValue=0;
			grad=0;
			angle=Math.Atan2(direct.Y,direct.X)-Math.PI/4;
			
			for(int i=0;i<=size;i++)
			{
				for(int j=0;j<=size;j++)
				{
					if(i==0 && j==0)
					{
						continue;
					}
					GrayPoint an=new GrayPoint(i,j);
					int rotatedX=(int)Math.Round(an.X*Math.Cos(angle)-an.Y*Math.Sin(angle));
					an.Y=(int)Math.Round(an.X*Math.Sin(angle)+an.Y*Math.Cos(angle));
					an.X=rotatedX;
					an.X+=a.X;
					an.Y+=a.Y;
					an=Normalize(an);
					Direction dir2=new Direction(a,an);
					// GetGradient overwrites dir2, so only grad is used from this call.
					GetGradient(an,ref grad,ref dir2);
						
					temp=grad/(Line.Distance(a,an)-0.9)/(Line.Distance(a,an)-0.9);
						
					// Pixels with grey level 0 are never chosen, and the comparison uses
					// a.Grayscale, so a must carry its real grey level, as Normalize sets it.
					if(temp>maxValue && an.Grayscale !=0 && Math.Abs(an.Grayscale-a.Grayscale)<defaultGrayscaleThreshold)
					{
						maxPoint=an;
						maxValue=temp;
					}
				}
			}
			
			return maxPoint;
		}

		/// <summary>
		/// Scores every pixel from -size to size on both axes, a itself included, by gradient
		/// divided by (distance + 0.1) squared: a scores 100 times its gradient and a neighbour at
		/// distance 1 about 0.83 times its own, so a only moves when a nearby gradient is far
		/// stronger.
		/// </summary>
		public GrayPoint GetBorderPoint(GrayPoint a, int size)
		{
			double temp;
			Direction direction;
			GrayPoint maxPoint=a;
			double maxValue=0;
			double grad=0;
			for(int i=-size;i<=size;i++)
			{
				for(int j=-size;j<=size;j++)
				{
					GrayPoint p=Normalize(new GrayPoint(i+a.X,j+a.Y));
					direction=new Direction(a,p);
					GetGradient(p,ref grad,ref direction);
					temp=grad/(Line.Distance(a,p)+0.1)/(Line.Distance(a,p)+0.1);
					if(temp > maxValue && p.Grayscale!=0 && Math.Abs(p.Grayscale-a.Grayscale)<defaultGrayscaleThreshold)
					{
						maxPoint=p;
						maxValue=temp;
					}
				}
			}
			
			return maxPoint;
		}

		public Line GetBorderLine( GrayPoint p1,  GrayPoint p2, int threshold)
		{
			// Only p2 is snapped here; p1 is assumed to lie on the border already.
			p2 = GetBorderPoint( p2, threshold);
			double distance = Line.Distance( p1, p2);
			ArrayList PointList = new ArrayList( );
			ArrayList PointList2 = new ArrayList( );
			PointList.Add(p1);
			PointList2.Add(p2);
			// Each pass first tries to move p1 toward p2 with the rotated search, and accepts the
			// move only if it brings p1 at least 0.01 closer. Otherwise it tries to move p2 back
			// toward p1 the same way. If neither gets closer, p1 jumps threshold pixels straight
			// toward p2. The loop ends once the two ends are within threshold.
			while(distance>threshold)
			{
				Direction mDirect = new Direction(p1, p2);
				GrayPoint point = GetBorderPoint(p1, threshold, mDirect);
				if ( Line.Distance( point, p2)<distance -0.01 )
				{
					p1 = point;
					PointList.Add(p1);
				}
				else
				{
					point = GetBorderPoint(p2, threshold, -mDirect);
					if(Line.Distance( point, p1)<distance -0.01 )
					{
						p2 = point;
						PointList2.Add(p2);
					}
					else
						p1 = GetNextPoint(p1, threshold, mDirect);
				}
				distance = Line.Distance( p1, p2);
			}
			// p2's trail is reversed so the combined list runs in order from p1 to p2.
			PointList2.Reverse();
			PointList.AddRange(PointList2);
			return new Line(PointList);
		}

		public Line GetBorderLine(GrayPoint p1, GrayPoint p2)
		{
			return GetBorderLine(p1, p2, this.defaultPixelThreshold);
		}

		/// <summary>
		/// Search the boundary line which is most adjacent to the input line.
		/// </summary>
		public Line GetBorderLine(Line l, int threshold)
		{
			ArrayList PointList=new ArrayList();

			try
			{
				// A one-point line yields just that point snapped; an empty one is caught below
				// and gives an empty Line.
				GrayPoint temp = GetBorderPoint((GrayPoint)l.PointList[0], threshold);
				PointList.Add(temp);
				for(int i = 1; i < l.PointList.Count ; i++ )
				{
					// The last stored point is dropped before each segment is added, because the
					// segment starts again from its own start point.
					PointList.RemoveAt(PointList.Count-1);
					GrayPoint startPoint = temp;
					temp = GetBorderPoint((GrayPoint)l.PointList[i], threshold);
					Line border = GetBorderLine(startPoint, temp, threshold);
					PointList.AddRange(border.PointList);
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("Image: GetBorderLine - "+e.ToString());
			}
			
			return new Line(PointList);
		}

		public Line GetBorderLine(Line l)
		{
			return GetBorderLine(l, this.defaultPixelThreshold);
		}


		#region IDisposable Members



		public void Dispose()
		{
			if (this.RawData!=null)
				RawData.Dispose();
		}

		#endregion

	}

	public class Line:IDisposable
	{
		public static double Distance(int x,int y,int z)
		{
			return Math.Sqrt(x*x + y*y + z*z);
		}

		public static double Distance(GrayPoint p1, GrayPoint p2)
		{
			// Euclidean distance including Z, which stays 0 for points built from two coordinates.
			return Distance(p1.X-p2.X,p1.Y-p2.Y,p1.Z-p2.Z);
		}

		public static  double Distance(int x, int y)
		{
			return Distance(x,y,0);
		}

		public ArrayList PointList;
		public int Flag;
		public int PointCount
		{
			get
			{
				return PointList.Count;
			}
		}
		/// <summary>
		/// StartPoint and EndPoint throw on an empty list.
		/// </summary>
		public GrayPoint StartPoint
		{
			get
			{
				return (GrayPoint)PointList[0];
			}
		}

		public GrayPoint EndPoint
		{
			get
			{
				return (GrayPoint)PointList[PointCount-1];
			}
		}
		public Line()
		{
			PointList=new ArrayList();
		}
		public Line(GrayPoint [] pointList)
		{
			try
			{
				PointList=new ArrayList();
				PointList.AddRange(pointList);
			}
			catch(Exception err)
			{
				MessageBox.Show("New Line: " + err.ToString());
			}
		}

		/// <summary>
		/// The given list is stored, not copied, so later changes to either one show in both.
		/// </summary>
		public Line(ArrayList pointList)
		{
			try
			{
				this.PointList=pointList;
			}
			catch(Exception err)
			{
				MessageBox.Show("New Line: " + err.ToString());
			}
		}

		public void SmoothLine( int number)
		{
			BezierSmooth();
		}

		/// <summary>
		/// Each window of four points P1 to P4 adds a cubic Bezier from P2 to P3. Its control
		/// points lie a quarter of the way from P2 along P1-to-P2, and from P3 along P4-to-P3. With
		/// P1 (0,0) and P2 (4,0), the first control x is (12 + 8) / 4 = 5.
		/// </summary>
		public void BezierSmooth()
		{
			ArrayList pointArray=new ArrayList();
			if(StartPoint.Equals(EndPoint))
			{
				// For a closed line, the second-to-last point is put in front and the original
				// second point appended, so the windows wrap around the join.
				PointList.Insert(0,PointList[PointList.Count-2]);
				PointList.Add(this.PointList[2]);
			}
			try
			{
				// The output starts at the second point and ends at the second-to-last, so an open
				// line loses its two end points. With fewer than two points the exception is
				// caught and the list becomes empty.
				pointArray.Add(PointList[1]);
				for(int i=2;i<PointList.Count-1;i++)
				{
					//one group has four points
					GrayPoint P1=(GrayPoint)PointList[i-2];
					GrayPoint P2=(GrayPoint)PointList[i-1];
					GrayPoint P3=(GrayPoint)PointList[i];
					GrayPoint P4=(GrayPoint)PointList[i+1];
					//two other points added 
					GrayPoint Pa=new GrayPoint(2*P2.X-P1.X,2*P2.Y-P1.Y);	
					GrayPoint Pb=new GrayPoint(2*P3.X-P4.X,2*P3.Y-P4.Y);
					double x1=P2.X;
					double x2=(3*P2.X+Pa.X)/4.0;
					double x3=(3*P3.X+Pb.X)/4.0;
					double x4=P3.X;
					double y1=P2.Y;
					double y2=(3*P2.Y+Pa.Y)/4.0;
					double y3=(3*P3.Y+Pb.Y)/4.0;
					double y4=P3.Y;
					// About one new point per pixel of chord length; t runs from 1/count to 1, so
					// each curve includes P3 but not P2, which the previous curve already ended
					// on. Coincident P2 and P3 add nothing.
					int count=(int)Distance(P2,P3);
					//generate new points
					for(int j=1;j<=count;j++)
					{
						double t=(double)j/count;
						int smooth_x=(int)Math.Round((1-t)*(1-t)*(1-t)*x1+3*t*(1-t)*(1-t)*x2+3*(1-t)*t*t*x3+t*t*t*x4);
						int smooth_y=(int)Math.Round((1-t)*(1-t)*(1-t)*y1+3*t*(1-t)*(1-t)*y2+3*(1-t)*t*t*y3+t*t*t*y4);
						pointArray.Add(new GrayPoint(smooth_x,smooth_y));
					}
				}

			}
			catch(Exception e)
			{
				MessageBox.Show("Bezier smooth: " + e.ToString());
			}
			PointList=pointArray;
		}


		public void NormalizeLine( int size, bool canAddPoint)
		{
			// size is raised to at least 1.
			size = (size)>1?(size):1;
			
			ArrayList tempPointList = new ArrayList();
		
			try
			{
				GrayPoint tempPoint = (GrayPoint)this.PointList[0];
				tempPointList.Add(tempPoint);
				if (!canAddPoint)
				{
					// Thinning: a point is kept only if it is more than size from the last kept
					// point, so the first point always stays and the last may go.
					for(int i = 1; i < PointList.Count ; i++ )
					{
						GrayPoint point = (GrayPoint)PointList[i];
						if(Line.Distance(tempPoint,point) > size)
						{
							tempPointList.Add(point);
							tempPoint = point;
						}
					}
					PointList = tempPointList;
					return;
				}
				
				for(int i = 1; i < PointList.Count ; i++ )
				{
					GrayPoint point = (GrayPoint)PointList[i]; 
					double distance = Distance(tempPoint,point);
					// Resampling: steps of size pixels, rounded per axis, are laid from the last
					// placed point toward each input point while at least size remains. Any
					// shorter remainder carries over to the next input point. With size 5 from
					// (0,0) to (12,0) this places (5,0) and (10,0). New points keep the first
					// point's grey level.
					while(distance >= size)//point and tempPoint is distance away
					{
						Direction d = new Direction(tempPoint,point);
						tempPoint.X += (int)Math.Round(d.X*size);
						tempPoint.Y += (int)Math.Round(d.Y*size);
						tempPointList.Add(tempPoint);
						distance = Distance(tempPoint,point);
					}
				}
				// The original end point is appended unless the last step landed within half a
				// pixel of it.
				if(Distance(tempPoint,this.EndPoint)>0.5)
				{
					tempPointList.Add(this.EndPoint);
				}
				this.PointList = tempPointList;
			}
			catch(Exception e)
			{
				// On failure, such as an empty list, PointList is left unchanged because it is
				// only replaced at the end of the try.
				MessageBox.Show("Normalize Line: " + e.ToString());
			}
		}

		public void GridLine(int size)
		{
			ArrayList result = new ArrayList();
			try
			{
				GrayPoint p2 = (GrayPoint)PointList[0];
				// Rounds to the nearest multiple of size; with size 10, (3,7) becomes (0,10).
				// Grayscale is zeroed so the Contains checks compare positions only.
				p2.X = (int)((double)p2.X/size+0.5)*size;
				p2.Y = (int)((double)p2.Y/size+0.5)*size;
				p2.Grayscale = 0;
				result.Add(p2);
				GrayPoint p1 = p2;
				double distance;
				for(int i=1; i<this.PointList.Count;i++)
				{
					p1 = (GrayPoint)this.PointList[i];

					distance = Distance(p2,p1);
					while(distance >= size)
					{
						Direction d = new Direction(p2,p1);
						// Steps one grid cell along the larger component of the direction. Since
						// that component is at least about 0.707, rounding always gives plus or
						// minus 1. If the cell is already in the path, the step goes along the
						// other axis instead.
						if(Math.Abs(d.X)>Math.Abs(d.Y))
						{
							p2.X += (int)Math.Round(d.X)*size;
							if (result.Contains(p2))
							{
								p2.X -= (int)Math.Round(d.X)*size;
								p2.Y += (Math.Sign(d.Y))*size;
							}
						}
						else
						{
							p2.Y += (int)Math.Round(d.Y)*size;
							if (result.Contains(p2))
							{
								p2.Y -= (int)Math.Round(d.Y)*size;
								p2.X += (Math.Sign(d.X))*size;
							}
						}
						double temp = Distance(p2,p1);
						// A step that does not get closer ends the walk toward this input point.
						if(temp>=distance)
						{
							break;
						}
						distance = Distance(p2,p1);
						result.Add(p2);
					}
				}
				
				// The last input point is snapped to the grid, and cells along the larger
				// component are added until the path reaches it exactly.
				p1.X = (int)((double)p1.X/size+0.5)*size;
				p1.Y = (int)((double)p1.Y/size+0.5)*size;
				p1.Grayscale = 0;
				p2 = (GrayPoint)result[result.Count-1];
				distance = Distance(p2,p1);
				while(distance>0)
				{
					Direction d = new Direction(p2,p1);
					if(Math.Abs(d.X)>Math.Abs(d.Y))
						p2.X += (int)Math.Round(d.X)*size;
					else
						p2.Y += (int)Math.Round(d.Y)*size;
					distance = Distance(p2,p1);
					result.Add(p2);
				}
				

			}
			catch(Exception e)
			{
				MessageBox.Show("Grid Line: " + e.ToString());
			}
			
			PointList = result;

		}


		#region IDisposable Members


		/// <summary>
		/// After this, members that read PointList throw.
		/// </summary>
		public void Dispose()
		{
			PointList = null;
		}

		#endregion
	}

	public struct GrayPoint: IComparable
	{
		public int X;
		public int Y;
		public int Z;
		public byte Grayscale;
		public GrayPoint(int x,int y)
		{
			X=x;
			Y=y;
			Z=0;
			Grayscale=0;
		}
		public GrayPoint(int x,int y,byte g)
		{
			X=x;
			Y=y;
			Z=0;
			Grayscale=g;
		}

		public GrayPoint(int x,int y, int z, byte g)
		{
			X=x;
			Y=y;
			Z=z;
			Grayscale=g;
		}

		public override string ToString()
		{
			return X.ToString()+", "+Y.ToString()+", "+Grayscale.ToString();
		}

		/// <summary>
		/// Orders by Y, then X, which is row order, ignoring Z and Grayscale.
		/// </summary>
		public int CompareTo(Object obj)
		{
			if (this.Y != ((GrayPoint)obj).Y)
				return this.Y - ((GrayPoint)obj).Y;
			else if (this.X != ((GrayPoint)obj).X)
				return this.X - ((GrayPoint)obj).X;
			else
				return 0;
		}

	}

	public struct Direction
	{
		public double X;
		public double Y;
		public double Z;

		/// <summary>
		/// Dot product of the two directions.
		/// </summary>
		public static double operator *(Direction d1,Direction d2)
		{
			return d1.X*d2.X+d1.Y*d2.Y+d1.Z*d2.Z;
		}

		/// <summary>
		/// d1 is a copy, so the caller's direction is unchanged.
		/// </summary>
		public static Direction operator -(Direction d1)
		{
			d1.X = -d1.X;
			d1.Y = -d1.Y;
			d1.Z = -d1.Z;
			return d1;
		}

		/// <summary>
		/// Scales (x, y) to unit length, so (3, 4) becomes (0.6, 0.8); a zero vector stays (0, 0)
		/// because the length is replaced by 1.
		/// </summary>
		public Direction(double x,double y)
		{
			double distance=Math.Sqrt(x*x+y*y);
			distance=(distance!=0)?distance:1;
			X=x/distance;
			Y=y/distance;

			Z=0;
		}

		
		public Direction(int x, int y)
		{
			double distance=Math.Sqrt(x*x+y*y);
			distance=(distance!=0)?distance:1;
			X=x/distance;
			Y=y/distance;
			Z=0;
		}

		/// <summary>
		/// Unit vector from p1 toward p2, Z included; coincident points give a zero direction.
		/// </summary>
		public Direction(GrayPoint p1, GrayPoint p2)
		{
			double distance=Line.Distance(p1,p2);
			distance=(distance!=0)?distance:1;
			X=(p2.X-p1.X)/distance;
			Y=(p2.Y-p1.Y)/distance;
			Z=(p2.Z-p1.Z)/distance;
			
		}
	}
}

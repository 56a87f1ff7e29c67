/*
 * An image calibrated by an origin pixel and two pixels on the x and y axes, each with the axis
 * value it stands for. AffineTransform builds the 2x2 matrix that maps pixel offsets from the
 * origin to axis units, and TransformPoints applies it to each point. The matrix is cached after
 * the first success and the setters don't clear it, so set the calibration first.
 */
using System.Collections;

namespace ImgParser
{
	/// <summary>
	/// Summary description for XYImage.
	/// </summary>
	public class XYImage:Image
	{
		GrayPoint m_origin;
		double m_xAxis;
		GrayPoint m_xPoint;
		double m_yAxis;
		GrayPoint m_yPoint;
		double[,] m_affineTransform=null;
		public XYImage(System.Drawing.Bitmap img):base(img)
		{	
		}
		public XYImage(string filePath):base(filePath)
		{
		}
		public GrayPoint Origin
		{
			get {return m_origin;}
			set {m_origin=value;} 
		}
		public double XAxis
		{
			set {m_xAxis=value;}
		}
		public GrayPoint XPoint
		{
			set {m_xPoint=value;}
		}
		public double YAxis
		{
			set {m_yAxis=value;}
		}
		public GrayPoint YPoint
		{
			set {m_yPoint=value;}
		}
		public double[,] AffineTransform
		{
			get
			{
				if (m_affineTransform==null)
				{
					//error of 0 in the denominator
					if (m_xPoint.X-m_origin.X==0||m_yPoint.Y-m_origin.Y==0)
						return null;
					//calculate affine transform metrix
					double[,] kesi=new double[2,2];
					// kesi's columns are the pixel offsets of the x and y points from the origin.
					// Inverting it and scaling by the axis values sends those points to (XAxis, 0)
					// and (0, YAxis). For example, origin (0,0), x point (100,0) with XAxis 10 and
					// y point (0,-50) with YAxis 5 give [[0.1,0],[0,-0.1]].
					kesi[0,0]=m_xPoint.X-m_origin.X;
					kesi[0,1]=m_yPoint.X-m_origin.X;
					kesi[1,0]=m_xPoint.Y-m_origin.Y;
					kesi[1,1]=m_yPoint.Y-m_origin.Y;
					if (inverse(kesi))
					{
						double[,] XYMatrix=new double[2,2];
						XYMatrix[0,0]=m_xAxis;
						XYMatrix[1,1]=m_yAxis;
						m_affineTransform=multiply(XYMatrix,kesi);
					}
				}
				return m_affineTransform;
			}
		}
		public ArrayList TransformPoints(ArrayList points)
		{
			ArrayList result=new ArrayList();
			// Without a usable matrix, the result is an empty list, not null.
			if (AffineTransform!=null)
			{
				foreach (GrayPoint p in points)
				{
					int tx=p.X-m_origin.X;
					int ty=p.Y-m_origin.Y;
					double[] np=multiply(AffineTransform, new double[2] {tx,ty});
					result.Add(np);
				}
			}
			return result;
		}
		public ArrayList TransformPoints(Line l)
		{
			return TransformPoints(l.PointList);
		}
		private bool inverse(double[,] matrix22)
		{
			// The determinant; when it is 0 the matrix has no inverse and is left as it was, and
			// otherwise it is inverted in place.
			double t=matrix22[0,0]*matrix22[1,1]-matrix22[0,1]*matrix22[1,0];
			if (t==0)
				return false;
			double[,] src=(double[,])matrix22.Clone();
			matrix22[0,0]=src[1,1]/t;
			matrix22[0,1]=-src[0,1]/t;
			matrix22[1,0]=-src[1,0]/t;
			matrix22[1,1]=src[0,0]/t;
			return true;
		}
		///<summary>
		///返回 m1*m2
		///</summary>
		private double[,] multiply(double[,] m1, double[,] m2)
		{
			double[,] m= new double[2,2];
			for (int i=0; i<2; i++)
			{
				for (int j=0; j<2; j++)
					m[i,j]=m1[i,0]*m2[0,j]+m1[i,1]*m2[1,j];
			}

			return m;
		}
		private double[] multiply(double[,] m, double[] p)
		{
			double[] p1=new double[2];
			for (int i=0; i<2; i++)
			{
				p1[i]=m[i,0]*p[0]+m[i,1]*p[1];
			}

			return p1;
		}
	}
}

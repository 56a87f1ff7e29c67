/*
 * A point with an index and x, y, z coordinates that orders points by z, then y, then x, ignoring
 * the index.
 */
using System;
namespace ImgParser
{
	/// <summary>
	/// Summary description for IndexedNode.
	/// </summary>
	public struct IndexedNode: IComparable
	{
		public int Index;
		public double X;
		public double Y;
		public double Z;
		public IndexedNode(int index, double x, double y)
		{
			X = x;
			Y = y;
			Z = 0;
			Index = index;
		}

		public IndexedNode(int index, double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
			Index = index;
		}
		/// <summary>
		/// obj must be a boxed IndexedNode. Two nodes with equal coordinates compare as 0 even when
		/// their Index values differ.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (Z != ((IndexedNode)obj).Z)
				return Z > ((IndexedNode)obj).Z ? 1 : -1;
			else if (Y != ((IndexedNode)obj).Y)
				return Y > ((IndexedNode)obj).Y ? 1 : -1;
			else if (X != ((IndexedNode)obj).X) 
				return X > ((IndexedNode)obj).X ? 1 : -1;
			else 
				return 0;
		}
	}
}

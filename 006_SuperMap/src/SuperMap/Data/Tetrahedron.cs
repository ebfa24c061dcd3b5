/*
 * Holds a dictionary of points, with a radius per point, behind a disposable wrapper.
 */
using System;

namespace SuperMap.Data
{
	/// <summary>
	/// 描述构成该表面的四面体信息。包括顶点之间的边信息、四面体的体积等信息。
	/// </summary>
	public class Tetrahedron : IDisposable
	{
		/// <summary>
		/// 获取点和半径。
		/// </summary>
		public System.Collections.Generic.Dictionary<Point3D, double> Points
		{
			get
			{
				// Returns the live dictionary, so callers add or remove points directly.
				return m_points;
			}
		}

		private System.Collections.Generic.Dictionary<Point3D, double> m_points = new System.Collections.Generic.Dictionary<Point3D, double>();

		/// <summary>
		/// Empty here; derived classes can override it.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// 释放资源。
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

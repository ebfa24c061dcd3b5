namespace SuperMap.Data
{
	using System;

	public partial class GeoMap : Geometry
	{
		private Geometry m_shape;

		private GeoMapBorder m_mapBorder;

		private GeoMapGrid m_mapGrid;

		private double[] m_MapViewBounds;

		/// <summary>
		/// Only the region, circle, ellipse and rectangle types (2D and 3D where listed) return
		/// true; every other GeometryType falls through the switch to false.
		/// </summary>
		private bool CheckShapeType(GeometryType value)
		{
			bool result = false;
			switch (value)
			{
			case GeometryType.GEOREGION:
			case GeometryType.GEOREGION3D:
			case GeometryType.GEOCIRCLE:
			case GeometryType.GEOELLIPSE:
			case GeometryType.GEORECTANGLE:
			case GeometryType.GEORECTANGLE3D:
				result = true;
				break;
			}
			return result;
		}

		private static void SetGraphicsType()
		{
			Module1.SetGraphicsType(1);
		}

		/// <summary>
		/// With cloneable true this object wraps a copy of the native map, otherwise the given
		/// pointer itself; if either step throws, flag stays false and the finally block disposes
		/// the partly built object.
		/// </summary>
		internal unsafe GeoMap(UGC.UGGeoMap* pUGGeoMap, bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					this.m_pGeometry = Module1.CloneGeometry((UGC.UGGeometry*)pUGGeoMap);
				}
				else
				{
					this.m_pGeometry = (UGC.UGGeometry*)pUGGeoMap;
				}
				this.m_MapViewBounds = new double[4];
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Bounds are stored as left, bottom, right, top in slots 0 to 3.
		/// </summary>
		internal void SetMapViewBounds(Rectangle2D bounds)
		{
			if (null == this.m_MapViewBounds)
			{
				this.m_MapViewBounds = new double[4];
			}
			this.m_MapViewBounds[0] = bounds.Left;
			this.m_MapViewBounds[1] = bounds.Bottom;
			this.m_MapViewBounds[2] = bounds.Right;
			this.m_MapViewBounds[3] = bounds.Top;
		}

		/// <summary>
		/// Zeroes the native pointer without freeing it here, clears and drops the cached border,
		/// shape and grid wrappers, and zeroes the bounds array while keeping it.
		/// </summary>
		internal unsafe override void ClearHandle()
		{
			base.m_pGeometry = (UGC.UGGeometry*)(void*)IntPtr.Zero;
			if (null != this.m_mapBorder)
			{
				this.m_mapBorder.ClearHandle();
				this.m_mapBorder = null;
			}
			if (null != this.m_shape)
			{
				this.m_shape.ClearHandle();
				this.m_shape = null;
			}
			if (null != this.m_mapGrid)
			{
				this.m_mapGrid.ClearHandle();
				this.m_mapGrid = null;
			}
			if (this.m_MapViewBounds != null)
			{
				Array.Clear(this.m_MapViewBounds, 0, 4);
			}
		}
	}
}

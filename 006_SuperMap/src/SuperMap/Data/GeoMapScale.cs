/*
 * Wraps a native scale geometry, either cloning the supplied pointer or adopting it, and manages
 * the release of a cached text style wrapper. Disposal with disposing true goes through the
 * disposable check in DisposePart2, while the false path runs DisposePart1 directly; both paths
 * end in base.Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

namespace SuperMap.Data
{
	/// <summary>
	/// <para>比例尺要素对象。</para>
	/// </summary>
	/// <remarks>
	/// <para>地图比例尺要素(GeoMapScale) 是对象扩展库中对比例尺图形数据的一种表示，也是对地图整饰要素比例尺（MapScale ）的一种表示，其本质是一个面对象。
	/// 用户可以在SuperMap SDX对象扩展库中获得对象，而不可以创建或改变地图比例尺要素的属性。地图比例尺要素对象中所有的属性与地图整饰要素比例尺完全对应</para>
	/// </remarks>
	public partial class GeoMapScale : Geometry
	{
		private TextStyle m_textStyle;
		private int m_bindingGeoMapID;
		private GeoStyle m_style;

		#region 只在SDX内部使用的构造函数
		internal unsafe GeoMapScale( UGC.UGGeoScale* pUGScale, [MarshalAs( UnmanagedType.U1 )] bool cloneable )
		{
			bool successed = false;

			try
			{
				if ( cloneable )
				{
					this.m_pGeometry = Clone( (UGC.UGGeometry*)pUGScale );
				}
				else
				{
					this.m_pGeometry = (UGC.UGGeometry*)pUGScale;
				}

				successed = true;
			}
			finally
			{
				if ( !successed )
				{
					base.Dispose( true );
				}
			}
		}
		#endregion

		#region 公共方法

		/// <summary>
		/// 清除自身的句柄
		/// </summary>
		internal override unsafe void ClearHandle()
		{
			// Zeroes the native pointer itself and then releases the text style wrapper; the base
			// ClearHandle is not called here.
			this.m_pGeometry = (UGC.UGGeometry*)0;

			if ( null != this.m_textStyle )
			{
				this.m_textStyle.ClearHandle();
				this.m_textStyle = null;
			}
		}

		private void DisposePart2()
		{
			if ( !this.m_isDisposable )
			{
				throw new InvalidOperationException( ResourceStrings.GetString( ResourceStrings.CannotDispose ) );
			}
			else
			{
				this.DisposePart1();
			}
		}

		private void DisposePart1()
		{
			if ( null != this.m_textStyle )
			{
				this.m_textStyle.ClearHandle();
				this.m_textStyle = null;
			}
		}
		#endregion

		#region IDispose的实现
		/// <summary>
		/// 释放非托管资源并执行与释放或重置非托管资源相关的其他任务。
		/// </summary>
		/// <param name="disposing">disposing 为 true：将释放所有资源 ；为 false：只释放非托管资源。</param>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing )
			{
				try
				{
					DisposePart2();
					// The finally block still runs on this return, so base.Dispose is called once
					// and the second try below is skipped on the disposing path.
					return;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			try
			{
				DisposePart1();
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
		#endregion
	}
}

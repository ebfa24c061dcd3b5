/*
 * Wraps a native billboard geometry. Each property and item method first calls CheckIsNotDisposed,
 * then forwards to UGGeoBillboardTool with m_pGeometry cast to the billboard type. Instances come
 * from the public copy constructor, which always clones the native object, or from the internal
 * constructor, which either clones or adopts a given pointer. Clone runs through the copy
 * constructor, and Dispose chains to the base after its own step.
 */
namespace SuperMap.Data
{
	using System;
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security;

	public partial class GeoBillboard : Geometry3D
	{
		/// <summary>
		/// Checks run in order: a null argument gives ArgumentNullException, and a disposed source
		/// gives ObjectDisposedException. Any throw leaves flag false, so base.Dispose(true) tears
		/// down the half-built object.
		/// </summary>
		public unsafe GeoBillboard(GeoBillboard geoBillboard)
		{
			bool flag = false;
			try
			{
				if (geoBillboard == null)
				{
					throw new ArgumentNullException("GeoBillboard", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
				}
				UGC.UGGeometry* uGGeometryPointer = geoBillboard.m_pGeometry;
				if (uGGeometryPointer == null)
				{
					throw new ObjectDisposedException("GeoBillboard", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				this.m_pGeometry = UGC.UGGeometry.UGGeoBillboardTool.Clone((UGC.UGGeoBillboard*)uGGeometryPointer);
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
		/// With cloneable false, the wrapper holds the caller's own pointer and both sides share
		/// one native object. With true, it gets a separate clone. The pointer itself is not
		/// null-checked.
		/// </summary>
		internal unsafe GeoBillboard(UGC.UGGeoBillboard* pGeoBillboard, [MarshalAs(UnmanagedType.U1)] bool cloneable)
		{
			bool flag = false;
			try
			{
				if (cloneable)
				{
					this.m_pGeometry = UGC.UGGeometry.UGGeoBillboardTool.Clone(pGeoBillboard);
					flag = true;
				}
				else
				{
					this.m_pGeometry = (UGC.UGGeometry*)pGeoBillboard;
					flag = true;
				}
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
		/// Throws when m_isDisposable is false. Dispose still runs base.Dispose(true) in its
		/// finally block before the exception reaches the caller.
		/// </summary>
		private void Dispose_Managed_Resources()
		{
			if (!this.m_isDisposable)
			{
				throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
			}
		}

		private void Dispose_Unmanaged_Resources()
		{
		}

		public unsafe double Width
		{
			get
			{
				CheckIsNotDisposed();
				return UGC.UGGeometry.UGGeoBillboardTool.GetWidth((UGC.UGGeoBillboard*)this.m_pGeometry);
			}
			set
			{
				CheckIsNotDisposed();
				UGC.UGGeometry.UGGeoBillboardTool.SetWidth((UGC.UGGeoBillboard*)this.m_pGeometry, value);
			}
		}

		public unsafe double Height
		{
			get
			{
				CheckIsNotDisposed();
				return UGC.UGGeometry.UGGeoBillboardTool.GetHeight((UGC.UGGeoBillboard*)this.m_pGeometry);
			}
			set
			{
				CheckIsNotDisposed();
				UGC.UGGeometry.UGGeoBillboardTool.SetHeight((UGC.UGGeoBillboard*)this.m_pGeometry, value);
			}
		}

		/// <summary>
		/// The enums are converted by numeric value in both directions, so the managed and native
		/// quality members must keep matching numbers.
		/// </summary>
		public unsafe GeoBillboardQuality Quality
		{
			get
			{
				CheckIsNotDisposed();
				return (GeoBillboardQuality)UGC.UGGeometry.UGGeoBillboardTool.GetQuality((UGC.UGGeoBillboard*)this.m_pGeometry);
			}
			set
			{
				CheckIsNotDisposed();
				UGC.UGGeometry.UGGeoBillboardTool.SetQuality((UGC.UGGeoBillboard*)this.m_pGeometry, (UGC.UGGeoBillboard.Quality)value);
			}
		}

		public unsafe int Count
		{
			get
			{
				CheckIsNotDisposed();
				return UGC.UGGeometry.UGGeoBillboardTool.GetCount((UGC.UGGeoBillboard*)this.m_pGeometry);
			}
		}

		/// <summary>
		/// Any nonzero native result counts as success; the index range is left to the native call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Remove(int index)
		{
			CheckIsNotDisposed();
			return UGC.UGGeometry.UGGeoBillboardTool.Remove((UGC.UGGeoBillboard*)this.m_pGeometry, index) != 0;
		}

		/// <summary>
		/// The native element pointer is wrapped through Geometry.CreateInstance with true; an
		/// out-of-range index is not checked here.
		/// </summary>
		public unsafe Geometry Get(int index)
		{
			CheckIsNotDisposed();
			return Geometry.CreateInstance(UGC.UGGeometry.UGGeoBillboardTool.Get((UGC.UGGeoBillboard*)this.m_pGeometry, index), true);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Dispose_Managed_Resources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			try
			{
				Dispose_Unmanaged_Resources();
			}
			finally
			{
				base.Dispose(false);
			}
		}

		public override Geometry Clone()
		{
			CheckIsNotDisposed();
			return new GeoBillboard(this);
		}
	}
}

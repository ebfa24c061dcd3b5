using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
	public partial class Theme3DCustom
	{
		/// <summary>
		/// Kept as a separate step that only forwards to DisposeNative.
		/// </summary>
		private void ReleaseUnmanaged()
		{
			DisposeNative();
		}

		/// <summary>
		/// The field expression the native theme keeps under the given property name.
		/// </summary>
		private unsafe string GetExpression(string name)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DCustom", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// The literal name from the property is the key; the pointer is read as the
			// custom-theme kind.
			return Module1.GetTheme3DCustomExpression((UGC.UGTheme3DCustom*)m_pUGTheme3D, name);
		}

		/// <summary>
		/// Sets the expression the native theme keeps under the given property name; fails once the
		/// theme is disposed.
		/// </summary>
		private unsafe void SetExpression(string name, string value)
		{
			if (IsDisposed)
			{
				throw new ObjectDisposedException("Theme3DCustom", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
			}
			// Only null is rejected; an empty string is passed through to the native theme.
			if (value == null)
			{
				throw new ArgumentNullException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			Module1.SetTheme3DCustomExpression((UGC.UGTheme3DCustom*)m_pUGTheme3D, name, value);
		}

		/// <summary>
		/// Each property below uses its own name, without the "Expression" suffix, as the key.
		/// Changing a literal makes the property read and write a different native entry.
		/// </summary>
		public string AltitudeModeExpression
		{
			get { return GetExpression("AltitudeMode"); }
			set { SetExpression("AltitudeMode", value); }
		}

		public string ExtendedHeightExpression
		{
			get { return GetExpression("ExtendedHeight"); }
			set { SetExpression("ExtendedHeight", value); }
		}

		public string BottomAltitudeExpression
		{
			get { return GetExpression("BottomAltitude"); }
			set { SetExpression("BottomAltitude", value); }
		}

		public string BillboardModeExpression
		{
			get { return GetExpression("BillboardMode"); }
			set { SetExpression("BillboardMode", value); }
		}

		public string MarkerSymbolIDExpression
		{
			get { return GetExpression("MarkerSymbolID"); }
			set { SetExpression("MarkerSymbolID", value); }
		}

		public string MarkerFileExpression
		{
			get { return GetExpression("MarkerFile"); }
			set { SetExpression("MarkerFile", value); }
		}

		public string MarkerScaleExpression
		{
			get { return GetExpression("MarkerScale"); }
			set { SetExpression("MarkerScale", value); }
		}

		public string MarkerColorExpression
		{
			get { return GetExpression("MarkerColor"); }
			set { SetExpression("MarkerColor", value); }
		}

		public string Marker3DScaleXExpression
		{
			get { return GetExpression("Marker3DScaleX"); }
			set { SetExpression("Marker3DScaleX", value); }
		}

		public string Marker3DScaleYExpression
		{
			get { return GetExpression("Marker3DScaleY"); }
			set { SetExpression("Marker3DScaleY", value); }
		}

		public string Marker3DScaleZExpression
		{
			get { return GetExpression("Marker3DScaleZ"); }
			set { SetExpression("Marker3DScaleZ", value); }
		}

		public string Marker3DRotateXExpression
		{
			get { return GetExpression("Marker3DRotateX"); }
			set { SetExpression("Marker3DRotateX", value); }
		}

		public string Marker3DRotateYExpression
		{
			get { return GetExpression("Marker3DRotateY"); }
			set { SetExpression("Marker3DRotateY", value); }
		}

		public string Marker3DRotateZExpression
		{
			get { return GetExpression("Marker3DRotateZ"); }
			set { SetExpression("Marker3DRotateZ", value); }
		}

		public string LineSymbolIDExpression
		{
			get { return GetExpression("LineSymbolID"); }
			set { SetExpression("LineSymbolID", value); }
		}

		public string LineWidthExpression
		{
			get { return GetExpression("LineWidth"); }
			set { SetExpression("LineWidth", value); }
		}

		public string LineColorExpression
		{
			get { return GetExpression("LineColor"); }
			set { SetExpression("LineColor", value); }
		}

		public string FillSymbolIDExpression
		{
			get { return GetExpression("FillSymbolID"); }
			set { SetExpression("FillSymbolID", value); }
		}

		public string FillModeExpression
		{
			get { return GetExpression("FillMode"); }
			set { SetExpression("FillMode", value); }
		}

		public string FillForeColorExpression
		{
			get { return GetExpression("FillForeColor"); }
			set { SetExpression("FillForeColor", value); }
		}
	}
}

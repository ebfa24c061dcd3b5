/*
 * Exposes a native S3M scene layer to managed code as a Layer3D subclass. Each member first checks
 * the inherited native pointer and throws ObjectDisposedException once it has been cleared. It
 * then casts that pointer to UGLayer3DOSGBFile* and forwards the call to a native getter or
 * setter. The style, object-colour and hypsometric wrappers are built once in the constructor and
 * the same instances are handed out afterwards. ClearHandle detaches them after the base cleanup.
 * Private converters translate public enums to native ones and back by member name, throwing on
 * any value they don't list.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Mapping;
using UGC;
using static UGC.NativeMethods;

namespace SuperMap.Realspace
{
	/// <summary> 
	/// <para>Layer3DOSGBFile 表示 S3M 格式的场景图层。通过 Layer3DOSGBFile 类能够管理 <see cref="Layers"/> 下的 S3M 图层。</para>
	/// <para>通过使用 <see cref="Layers.AddOSGBFile(System.String,System.String,System.Boolean)"/> 方法新建一个 S3M 图层。</para>
	/// </summary> 
	public unsafe class Layer3DOSGBFile : Layer3D
	{
		/// <summary>
		/// Managed view of the layer's native style, built once in the constructor; the Style
		/// setter copies into this instance rather than replacing it, so every reference a caller
		/// obtained earlier keeps pointing at the layer's style.
		/// </summary>
		private SuperMap.Data.GeoStyle3D m_geoStyle3D;

		/// <summary>
		/// Set to null by ClearHandle, which makes ObjectsColor throw even though it also checks
		/// the layer pointer.
		/// </summary>
		private ObjectsColorDictionary m_objectsColor;

		/// <summary>
		/// Wraps the hypsometric object taken from the native layer at construction; ClearHandle
		/// does not touch it, so the HypsometricSetting getter relies on the layer-pointer check
		/// alone.
		/// </summary>
		private HypsometricSetting m_hypsometricSetting;

		private Effect3D m_effect;

		/// <summary>
		/// Wraps an S3M layer: its style, object colours and hypsometric setting are the layer's own.
		/// </summary>
		internal Layer3DOSGBFile(UGLayer3D* pUGLayer3D, Layer3Ds layers)
			: base(pUGLayer3D, layers)
		{
			// The style wrapper is created from the pointer Module1.GetLayer3DStyle returns for
			// this layer, so Style reads and writes go to the layer's own style rather than to a
			// copy.
			m_geoStyle3D = SuperMap.Data.GeoStyle3D.CreateUGCManagedInstance(Module1.GetLayer3DStyle(pUGLayer3D));
			// The dictionary receives this wrapper rather than the raw pointer, so it is tied to
			// the same layer object the rest of this class uses.
			m_objectsColor = new ObjectsColorDictionary(this);
			// The native hypsometric setting is fetched once here; later reads of
			// HypsometricSetting return this same wrapper without asking native code again.
			m_hypsometricSetting = new HypsometricSetting(pUGLayer3D->GetHypsometricSetting());
		}

		internal override void ClearHandle()
		{
			// Base cleanup runs first; the style wrapper is then cleared and dropped so no managed
			// object keeps using a style pointer belonging to this layer.
			base.ClearHandle();
			if (m_geoStyle3D != null)
			{
				m_geoStyle3D.ClearHandle();
				m_geoStyle3D = null;
			}
			if (m_objectsColor != null)
			{
				// Dropping the dictionary reference makes ObjectsColor fail fast after cleanup
				// instead of returning a wrapper for a released layer.
				m_objectsColor = null;
			}
		}

		/// <summary>
		/// <para>获得 S3M 图层挖空区域的数量。图层挖空区域可以为多个任意形状的挖空区域。</para>
		/// </summary>	
		public int FlattenRegionCount
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// The base stores a generic UGLayer3D*; the cast assumes the constructor was
				// handed an S3M layer, which holds because Layers creates this type for S3M files.
				return ug_Layer3DOSGBFile_GetFlattenRegionCount((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
		}

		/// <summary>
		/// <para>图层风格设置。</para>
		/// </summary>
		public SuperMap.Data.GeoStyle3D Style
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return m_geoStyle3D;
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				if (value.ugcHandle == null)
				{
					throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
				}
				// Reset copies value's settings into the existing wrapper, so the field keeps its
				// identity and value stays owned by the caller; null input and an already-cleared
				// value are rejected above, before anything is copied.
				m_geoStyle3D.Reset(value);
			}
		}

		/// <summary>
		/// <para>设置/获得 S3M 图层是否挖空。</para>
		/// <para>指定为 true 时，启用挖空模式；指定为 false 时，禁用挖空模式。</para>
		/// </summary>	
		public bool IsExcavation
		{
			// U1 marshalling exposes the bool as a single byte to interop callers, matching the
			// byte the native side works with.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Any nonzero native result is folded to 1 and zero to 0, then compared with 0, so
				// the property yields true exactly when native code reports nonzero.
				byte result = ((ug_Layer3DOSGBFile_IsExcavation((UGLayer3DOSGBFile*)m_pUGLayer3D) != 0) ? ((byte)1) : ((byte)0));
				return result != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// True is sent as byte 1 and false as byte 0, the same encoding the getter reads
				// back.
				ug_Layer3DOSGBFile_SetExcavation((UGLayer3DOSGBFile*)m_pUGLayer3D, value ? ((byte)1) : ((byte)0));
			}
		}

		/// <summary>
		/// <para>设置/获得地形夸张比例。</para>
		/// </summary>	
		public double Exaggeration
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ug_Layer3DOSGBFile_GetExaggeration((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// The double is narrowed to float before it is stored, so extra precision is lost:
				// setting 1.1 and reading it back yields about 1.100000023841858.
				ug_Layer3DOSGBFile_SetExaggeration((UGLayer3DOSGBFile*)m_pUGLayer3D, (float)value);
			}
		}

		/// <summary>
		/// <para>设置/获得图层加载符合的 LOD 层级范围的百分比系数。取值通常介于 0.1~2.0 之间，默认值为 1.2 。</para>
		/// </summary>	
		public double LODRangeScale
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ug_Layer3DOSGBFile_GetLODRangeScale((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// No range check here; the 0.1 to 2.0 range in the summary is not enforced, so any
				// double, including zero or negative, reaches native code.
				ug_Layer3DOSGBFile_SetLODRangeScale((UGLayer3DOSGBFile*)m_pUGLayer3D, value);
			}
		}

		/// <summary>
		/// <para>获取对象颜色字典。</para>
		/// </summary>	
		public ObjectsColorDictionary ObjectsColor
		{
			get
			{
				// Both the native pointer and the dictionary must still be set; after ClearHandle
				// both are null and the call throws.
				if (m_pUGLayer3D != null && m_objectsColor != null)
				{
					return m_objectsColor;
				}
				throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
			}
		}

		/// <summary>
		/// <para>获取场景图中挖空体集合类，这个集合给出了所有对 S3M 场景挖空的体。别的对象可以通过这个类去添加、删除或改变挖空体，但是所有的几何变换必须基于挖空体类。</para>
		/// </summary>
		public Volume3D Volume
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// A new Volume3D is built from the base pointer on every read, so two reads return
				// different managed objects and comparing them by reference gives false.
				return new Volume3D(m_pUGLayer3D);
			}
		}

		/// <summary>
		/// <para>设置/获得图层是否启用透明排序。</para>
		/// </summary>
		public bool TransparentSorting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Transparent sorting is backed by the native IsTransByID flag; nonzero is folded
				// to true as in IsExcavation.
				byte result = ((ug_Layer3DOSGBFile_GetIsTransByID((UGLayer3DOSGBFile*)m_pUGLayer3D) != 0) ? ((byte)1) : ((byte)0));
				return result != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				ug_Layer3DOSGBFile_SetIsTransByID((UGLayer3DOSGBFile*)m_pUGLayer3D, value ? ((byte)1) : ((byte)0));
			}
		}

		/// <summary>
		/// <para>设置/获取图层中是否含有透明部分。</para>
		/// </summary>
		public bool PartlyTransparent
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Same nonzero-to-true folding as the other boolean properties; the setter below
				// sends 1 or 0.
				byte result = ((ug_Layer3DOSGBFile_IsPartlyTransparent((UGLayer3DOSGBFile*)m_pUGLayer3D) != 0) ? ((byte)1) : ((byte)0));
				return result != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				ug_Layer3DOSGBFile_SetPartlyTransparent((UGLayer3DOSGBFile*)m_pUGLayer3D, value ? ((byte)1) : ((byte)0));
			}
		}

		/// <summary>
		/// <para>获取最小属性值。
		/// </para>
		/// </summary>	
		public double MinDataValue
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ug_Layer3DOSGBFile_GetMinDataValue((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
		}

		/// <summary>
		/// <para>获取最大属性值。 </para>
		/// </summary>	
		public double MaxDataValue
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ug_Layer3DOSGBFile_GetMaxDataValue((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
		}

		/// <summary>
		/// <para>获取分层设色对象（HypsometricSetting）。S3M 图层的分层设色属性调整是通过分层设色对象（HypsometricSetting）来实现，根据对象的属性，指定属性值对应的颜色。</para>
		/// <para>关于如何设置分层设色，更详细的描述参见 <see cref="HypsometricSetting"/> 类。</para>
		/// </summary>	
		public HypsometricSetting HypsometricSetting
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Returns the instance built in the constructor, so changes made through it go to
				// the layer's native hypsometric object.
				return m_hypsometricSetting;
			}
		}

		/// <summary>
		/// <para>获取和设置 S3M 图层的加载模式。</para>
		/// </summary>	
		/// <returns>返回值为 LoadingMode 枚举值。 </returns>	
		public LoadingMode OSGBLoadingMode
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// A native loading mode other than LOD_Loading or All_Loading makes this getter
				// throw InvalidEnumArgumentException instead of returning an undefined value.
				return ToLoadingMode(ug_Layer3DOSGBFile_GetLoadingMode((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Conversion happens before the native call, so an undefined LoadingMode throws
				// and leaves the layer's mode unchanged.
				ug_Layer3DOSGBFile_SetLoadingMode((UGLayer3DOSGBFile*)m_pUGLayer3D, ToUGLoadingMode(value));
			}
		}

		/// <summary>
		/// <para>获取/设置 S3M 图层的加载优先级。</para>
		/// </summary>	
		public LoadingPriorityEnum LoadingPriority
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ToLoadingPriority(ug_Layer3DOSGBFile_GetLoadingPriority((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// As with the loading mode, an unlisted priority value throws in
				// ToUGLoadingPriority before native code is called.
				ug_Layer3DOSGBFile_SetLoadingPriority((UGLayer3DOSGBFile*)m_pUGLayer3D, ToUGLoadingPriority(value));
			}
		}

		/// <summary>
		/// <para>获取/设置 S3M 图层的面正交朝向。</para>
		/// </summary>	
		public CullModeType CullMode
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Plain numeric casts in both directions with no validation: the value is returned
				// or sent as it stands, so an undefined CullModeType reaches native code
				// unchanged.
				return (CullModeType)ug_Layer3DOSGBFile_GetCullMode((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				ug_Layer3DOSGBFile_SetCullMode((UGLayer3DOSGBFile*)m_pUGLayer3D, (PolygonFrontFace)value);
			}
		}

		/// <summary>
		/// <para>清除所有挖空区域。</para>
		/// </summary>
		public void ClearFlattenRegions()
		{
			if (m_pUGLayer3D == null)
			{
				throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
			}
			// Removes every flatten region in one native call; FlattenRegionCount reads 0
			// afterwards if the native side clears them all.
			ug_Layer3DOSGBFile_ClearFlattenRegions((UGLayer3DOSGBFile*)m_pUGLayer3D);
		}

		/// <summary>
		/// <para>移除指定的挖空区域。</para>
		/// </summary>	
		[return: MarshalAs(UnmanagedType.U1)]
		public bool RemoveFlattenRegion(int index)
		{
			if (m_pUGLayer3D == null)
			{
				throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
			}
			// The index must be below the current native region count: with 3 regions, 0 to 2 pass
			// and 3 or -1 throw ArgumentOutOfRangeException.
			CheckIndex(index);
			// A nonzero native result means the region was removed; the remaining regions' indices
			// are whatever native code reports afterwards through FlattenRegionCount.
			byte result = ((ug_Layer3DOSGBFile_RemoveFlattenRegion((UGLayer3DOSGBFile*)m_pUGLayer3D, index) != 0) ? ((byte)1) : ((byte)0));
			return result != 0;
		}

		/// <summary>
		/// <para>清除所有的裁剪区域。</para>
		/// </summary>
		public void ClearModifyRegions()
		{
			if (m_pUGLayer3D == null)
			{
				throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
			}
			// Clears clipping/mosaic regions, which are separate from the flatten regions counted
			// by FlattenRegionCount.
			ug_Layer3DOSGBFile_ClearModifyRegions((UGLayer3DOSGBFile*)m_pUGLayer3D);
		}

		/// <summary>
		/// <para>清除所有设置过延伸高度的对象。</para>
		/// </summary>
		public void ClearObjsExtendHeight()
		{
			if (m_pUGLayer3D == null)
			{
				throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
			}
			ug_Layer3DOSGBFile_ClearObjsExtendHeight((UGLayer3DOSGBFile*)m_pUGLayer3D);
		}

		/// <summary>
		/// <para>设置/获取 S3M 图层的使用的 ModifyRegion 的下标号。</para>
		/// <para>返回图层中裁剪/拼接区域的索引值，底层从 0 开始计数，如果该值大于图层裁剪区域的个数值，则不裁剪。默认不设置的情况下，该值等于查询区域的个数值。</para>
		/// </summary>
		public int VisibleVolIndex
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				return ug_Layer3DOSGBFile_GetVisibleVolIndex((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Passed through unchecked: per the summary, an index at or beyond the region
				// count means no clipping, so large values are meaningful, and none is rejected
				// here.
				ug_Layer3DOSGBFile_SetVisibleVolIndex((UGLayer3DOSGBFile*)m_pUGLayer3D, value);
			}
		}

		/// <summary>
		/// <para>获取/设置亮度调整，取值范围为 [-1, 1]，默认值为 0.0。</para>
		/// </summary>	
		public float Brightness
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					// The colour-adjustment properties report the disposed object as "Scene"
					// rather than "Layer3DOSGBFile", though they check the same layer pointer.
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// The effects object is fetched from the layer on every access and not cached in
				// managed code, so each read reflects the layer's current effects.
				return ug_Layer_Layer3DOSGBFile_GetEffects_GetBrightness(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// The value is not clamped; the [-1, 1] range from the summary is left to native
				// code, so 1.5 is sent as it is.
				ug_Layer_Layer3DOSGBFile_GetEffects_SetBrightness(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D), value);
			}
		}

		/// <summary>
		/// <para>获取/设置对比度调整，取值范围为 [-1, 1]，默认值为 0.0。</para>
		/// </summary>	
		public float Constrast
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// Contrast follows the same pattern as Brightness: fetch the effects object, then
				// read or write one field on it.
				return ug_Layer_Layer3DOSGBFile_GetEffects_GetConstrast(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				ug_Layer_Layer3DOSGBFile_GetEffects_SetConstrast(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D), value);
			}
		}

		/// <summary>
		/// <para>获取/设置色调调整，取值范围为 [-1, 1]，默认值为 0.0。</para>
		/// </summary>	
		public float Hue
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// Hue uses the same per-call effects lookup; nothing is cached between get and
				// set.
				return ug_Layer_Layer3DOSGBFile_GetEffects_GetHue(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				ug_Layer_Layer3DOSGBFile_GetEffects_SetHue(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D), value);
			}
		}

		/// <summary>
		/// <para>获取/设置饱和度调整，取值范围为 [-1, 1]，默认值为 0.0。</para>
		/// </summary>	
		public float Saturation
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// Saturation is read from and written to the effects object the same way; values
				// are passed through unchanged.
				return ug_Layer_Layer3DOSGBFile_GetEffects_GetSaturation(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				ug_Layer_Layer3DOSGBFile_GetEffects_SetSaturation(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D), value);
			}
		}

		/// <summary>
		/// <para>获取/设置伽马调整，取值范围为 [-1, 1]，默认值为 0.0。</para>
		/// </summary>	
		public float Gamma
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				// Gamma uses the same unclamped pass-through as the other colour adjustments.
				return ug_Layer_Layer3DOSGBFile_GetEffects_GetGamma(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D));
			}
			set
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
				}
				ug_Layer_Layer3DOSGBFile_GetEffects_SetGamma(ug_Layer3DOSGBFile_GetEffects((UGLayer3DOSGBFile*)m_pUGLayer3D), value);
			}
		}

		/// <summary>
		/// <para>获取 S3M 图层的存储模式。</para>
		/// <para>根据存储模式，S3M 图层可以分为 3 种：默认 S3M、只包含纹理数据图层 S3M、带独立数据缓存的 S3M。</para>
		/// </summary>
		public CacheFileType FileType
		{
			get
			{
				if (m_pUGLayer3D == null)
				{
					throw new ObjectDisposedException("Layer3DOSGBFile", RS.GetString(RS.HasDisposed));
				}
				// Plain cast from the native value; a value with no CacheFileType member is
				// returned as an unnamed enum value rather than rejected.
				return (CacheFileType)ug_Layer3DOSGBFile_GetFileType((UGLayer3DOSGBFile*)m_pUGLayer3D);
			}
		}

		/// <summary>
		/// Reads FlattenRegionCount, which itself calls native code, so the bound always matches
		/// the layer's current number of regions.
		/// </summary>
		private void CheckIndex(int index)
		{
			if (index < 0 || index >= FlattenRegionCount)
			{
				throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
			}
		}

		/// <summary>
		/// Maps by member name, not numeric value, so the two enums may number their members
		/// differently; any other native value throws.
		/// </summary>
		private static LoadingMode ToLoadingMode(UGLoadingMode type)
		{
			switch (type)
			{
				case UGLoadingMode.LOD_Loading:
					return LoadingMode.LOD_Loading;
				case UGLoadingMode.All_Loading:
					return LoadingMode.All_Loading;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(LoadingMode));
			}
		}

		/// <summary>
		/// Reverse of ToLoadingMode; an out-of-range cast such as (LoadingMode)7 throws
		/// InvalidEnumArgumentException.
		/// </summary>
		private static UGLoadingMode ToUGLoadingMode(LoadingMode type)
		{
			switch (type)
			{
				case LoadingMode.LOD_Loading:
					return UGLoadingMode.LOD_Loading;
				case LoadingMode.All_Loading:
					return UGLoadingMode.All_Loading;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(LoadingMode));
			}
		}

		/// <summary>
		/// Four priorities map one to one by name; both directions list the same members, so a
		/// round trip returns the starting value.
		/// </summary>
		private static LoadingPriorityEnum ToLoadingPriority(UGLoadingPriority type)
		{
			switch (type)
			{
				case UGLoadingPriority.Root_Priority:
					return LoadingPriorityEnum.Root_Priority;
				case UGLoadingPriority.Child_Priority:
					return LoadingPriorityEnum.Child_Priority;
				case UGLoadingPriority.UsePagedLodInfo:
					return LoadingPriorityEnum.UsePagedLodInfo;
				case UGLoadingPriority.Child_Priority_NonLinear:
					return LoadingPriorityEnum.Child_Priority_NonLinear;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(LoadingPriorityEnum));
			}
		}

		/// <summary>
		/// Mirror of ToLoadingPriority, used before a native write so unlisted values never reach
		/// the layer.
		/// </summary>
		private static UGLoadingPriority ToUGLoadingPriority(LoadingPriorityEnum type)
		{
			switch (type)
			{
				case LoadingPriorityEnum.Root_Priority:
					return UGLoadingPriority.Root_Priority;
				case LoadingPriorityEnum.Child_Priority:
					return UGLoadingPriority.Child_Priority;
				case LoadingPriorityEnum.UsePagedLodInfo:
					return UGLoadingPriority.UsePagedLodInfo;
				case LoadingPriorityEnum.Child_Priority_NonLinear:
					return UGLoadingPriority.Child_Priority_NonLinear;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(LoadingPriorityEnum));
			}
		}

		/// <summary>
		/// Maps the three visibility modes by name; the reverse converter below lists the same
		/// three members.
		/// </summary>
		private static VisibleMode ToVisibleMode(UGVisibleMode type)
		{
			switch (type)
			{
				case UGVisibleMode.Reset:
					return VisibleMode.Reset;
				case UGVisibleMode.OnlyHidden:
					return VisibleMode.OnlyHidden;
				case UGVisibleMode.OnlyVisible:
					return VisibleMode.OnlyVisible;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(VisibleMode));
			}
		}

		private static UGVisibleMode ToUGVisibleMode(VisibleMode type)
		{
			switch (type)
			{
				case VisibleMode.Reset:
					return UGVisibleMode.Reset;
				case VisibleMode.OnlyHidden:
					return UGVisibleMode.OnlyHidden;
				case VisibleMode.OnlyVisible:
					return UGVisibleMode.OnlyVisible;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(VisibleMode));
			}
		}

		/// <summary>
		/// Two category modes map by name; any other native value throws, naming CategoryMode as
		/// the expected type.
		/// </summary>
		private static CategoryMode ToCategoryMode(UGCategoryMode type)
		{
			switch (type)
			{
				case UGCategoryMode.UniqueValue:
					return CategoryMode.UniqueValue;
				case UGCategoryMode.RangeValue:
					return CategoryMode.RangeValue;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(CategoryMode));
			}
		}

		private static UGCategoryMode ToUGCategoryMode(CategoryMode type)
		{
			switch (type)
			{
				case CategoryMode.UniqueValue:
					return UGCategoryMode.UniqueValue;
				case CategoryMode.RangeValue:
					return UGCategoryMode.RangeValue;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(CategoryMode));
			}
		}

		/// <summary>
		/// Maps the two clip modes and Mosaic by name; any other value throws rather than passing
		/// through as a number.
		/// </summary>
		private static ModifyRegionMode ToModifyRegionMode(UGModifyRegionMode type)
		{
			switch (type)
			{
				case UGModifyRegionMode.ClipInside:
					return ModifyRegionMode.ClipInside;
				case UGModifyRegionMode.ClipOutside:
					return ModifyRegionMode.ClipOutside;
				case UGModifyRegionMode.Mosaic:
					return ModifyRegionMode.Mosaic;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(ModifyRegionMode));
			}
		}

		private static UGModifyRegionMode ToUGModifyRegionMode(ModifyRegionMode type)
		{
			switch (type)
			{
				case ModifyRegionMode.ClipInside:
					return UGModifyRegionMode.ClipInside;
				case ModifyRegionMode.ClipOutside:
					return UGModifyRegionMode.ClipOutside;
				case ModifyRegionMode.Mosaic:
					return UGModifyRegionMode.Mosaic;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(ModifyRegionMode));
			}
		}

		/// <summary>
		/// Reset, Offset and Clip map by name in both directions; the reverse converter below
		/// accepts the same three members.
		/// </summary>
		private static ObjectsOperationType ToObjectOperationType(UGObjectsOperationType type)
		{
			switch (type)
			{
				case UGObjectsOperationType.Reset:
					return ObjectsOperationType.Reset;
				case UGObjectsOperationType.Offset:
					return ObjectsOperationType.Offset;
				case UGObjectsOperationType.Clip:
					return ObjectsOperationType.Clip;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(ObjectsOperationType));
			}
		}

		private static UGObjectsOperationType ToUGObjectOperationType(ObjectsOperationType type)
		{
			switch (type)
			{
				case ObjectsOperationType.Reset:
					return UGObjectsOperationType.Reset;
				case ObjectsOperationType.Offset:
					return UGObjectsOperationType.Offset;
				case ObjectsOperationType.Clip:
					return UGObjectsOperationType.Clip;
				default:
					throw new InvalidEnumArgumentException("type", (int)type, typeof(ObjectsOperationType));
			}
		}
	}
}

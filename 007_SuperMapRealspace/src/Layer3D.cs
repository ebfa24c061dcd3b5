/*
 * Wraps one native scene-layer pointer as a managed object and picks the managed subclass that
 * matches the layer's native kind. CreateInstance reads the native type, converts it with
 * ToLayer3DType and builds the matching wrapper. For dataset and map layers, it also resolves the
 * dataset or map in the workspace by the layer's data name. Most members first check that the
 * pointer is nonzero, throwing ObjectDisposedException otherwise, and then forward to a Module1
 * call, with boolean flags crossing as bytes, 1 for true and 0 for false. Caption, visibility,
 * selectability and editability changes are reported to the owning Layer3Ds collection. A weak
 * GCHandle to the wrapper is registered with the native layer for the ribbon-trail callback;
 * ClearHandle frees it, detaches the feature and selection wrappers and zeroes the pointer, after
 * which the checked members throw.
 */
namespace SuperMap.Realspace
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using SuperMap.Data;
   using Module1 = global::Module1;

   /// <summary>
   /// <para>三维图层类，用于表示三维场景中的某个特定图层、图层组、以及一种或多种特定类型的数据所组成的集合，当前支持的数据格式有模型数据、影像数据、KML数据、点数据集、线数据集以及面数据集、体数据等。三维图层类继承了<see cref="Layer3D"/> 类，是对<see cref="Layer3D"/> 的进一步封装，用户可以方便地选择图层、设置当前可编辑图层，打开图层的编辑状态并进行编辑。
   /// </para>
   /// <para>通过 <see cref="Layer3Ds"/>.Add(Layer3D) 方法或Add(string, Dataset, bool) 方法将一个数据集添加到场景中时，返回的 <see cref="Layer3D"/> 对象就是 <see cref="Layer3D"/> 类型的。
   /// </para>
   /// </summary>
   /// <remarks>
   /// <para>当前点、线、体数据集数据集的要素都是带有纹理的，因此将该类型数据添加到三维场景时，添加返回的对象都为<see cref="Layer3D"/> 。
   /// </para>
   /// <para><see cref="Layer3D"/> 对象位于<see cref="Layer3Ds"/>对象组成的集合之中。
   /// </para>
   /// </remarks>
   public partial class Layer3D
   {
      /// <summary>
      /// Native layer pointer. It is zero once ClearHandle has run, or for a layer built from a
      /// name alone, and every checked member tests it before calling into Module1.
      /// </summary>
      internal unsafe UGC.UGLayer3D* m_pUGLayer3D;
      /// <summary>
      /// Feature list wrapper made in the native-pointer constructor; it stays null for a layer
      /// built from a name.
      /// </summary>
      private protected Feature3Ds m_feature3Ds;
      /// <summary>
      /// Created lazily by the Selection getter and released in ClearHandle.
      /// </summary>
      private protected Selection3D m_selection;
      /// <summary>
      /// Weak handle to this wrapper, so it does not keep the wrapper alive. Its IntPtr value is
      /// the number given to the native callback registration, and ClearHandle frees it.
      /// </summary>
      private protected GCHandle weakSelfHandle;
      /// <summary>
      /// Owning collection that receives the change events; when it is null, Caption and IsVisible
      /// write the native value without raising anything.
      /// </summary>
      internal Layer3Ds m_layers;
      /// <summary>
      /// Group the layer sits in; a managed-only field set through ParentGroup, never read from the
      /// native layer.
      /// </summary>
      internal Layer3DGroup m_parentGroup;

      /// <summary>
      /// Layer3D类构造函数，为兼容配置文件创建对象 
      /// </summary>
      /// <param name="strName"></param>
      internal unsafe Layer3D(String strName)
      {
         // While the pointer stays zero, every member that checks it throws
         // ObjectDisposedException.
         m_pUGLayer3D = (UGC.UGLayer3D*)IntPtr.Zero;
         m_layers = null;
         m_feature3Ds = null;
         // A weak handle is still allocated so that ClearHandle has one to free, but no callback
         // is registered for this layer.
         GCHandle handle = GCHandle.Alloc(this, GCHandleType.Weak);
         weakSelfHandle = handle;
         this.m_parentGroup = null;
      }

      /// <summary>
      /// Wraps a layer the scene holds. The weak self handle is what the engine hands back to
      /// RibbonTrailKeyPosReachedCallBack, so it is registered with the layer here.
      /// </summary>
      internal unsafe Layer3D(UGC.UGLayer3D* pUGLayer3D, Layer3Ds layers)
      {
         m_pUGLayer3D = pUGLayer3D;
         m_layers = layers;
         m_feature3Ds = Feature3Ds.CreateUGCManagedInstance(Module1.GetLayer3DFeatures(pUGLayer3D));
         // The handle has to exist before the registration below, since its pointer value is the
         // number passed to it.
         weakSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
         m_parentGroup = null;
         // ToInt64 widens the handle's pointer value to the long parameter the registration takes;
         // every layer registers the same static delegate, and the handle value is what tells the
         // layers apart.
         Module1.SetRibbonTrailKeyPosReachedFunc(pUGLayer3D, s_ribbonTrailKeyPosReached, GCHandle.ToIntPtr(weakSelfHandle).ToInt64());
      }

      /// <summary>
      /// Kept in a static readonly field so that one delegate instance stays reachable for the life
      /// of the type, however many layers register it.
      /// </summary>
      private static readonly Action<long, long, int, long> s_ribbonTrailKeyPosReached = Module1.RibbonTrailKeyPosReachedCallBack;

      /// <summary>
      /// Builds the wrapper that matches the native layer's kind. Dataset and map layers find
      /// their dataset or map in the workspace by the layer's data name.
      /// </summary>
      internal static unsafe Layer3D CreateInstance(UGC.UGLayer3D* pUGLayer3D, Layer3Ds layers, Workspace workspace)
      {
         // A null native layer yields no wrapper rather than an exception.
         if (pUGLayer3D == null)
         {
            return null;
         }
         UGC.UGLayer3DType ugType = Module1.GetLayer3DType(pUGLayer3D);
         // Native kinds without a case in ToLayer3DType make it throw
         // InvalidEnumArgumentException, so CreateInstance throws as well.
         switch (ToLayer3DType(ugType))
         {
            case Layer3DType.Dataset:
               // FindDataset returns null when the workspace is null or the data name has no '@',
               // so a dataset layer can be built with no dataset.
               return new Layer3DDataset(pUGLayer3D, layers, FindDataset(workspace, Module1.GetLayer3DDataName(pUGLayer3D)));
            case Layer3DType.ImageFile:
               return new Layer3DImageFile(pUGLayer3D, layers);
            case Layer3DType.KML:
               return new Layer3DKML(pUGLayer3D, layers);
            case Layer3DType.Model:
               return new Layer3DModel(pUGLayer3D, layers);
            case Layer3DType.Map:
               // Without a workspace, the map layer gets a null map; with one, a new Map is bound
               // to the workspace first and then opened by the layer's data name.
               SuperMap.Mapping.Map map = null;
               if (workspace != null)
               {
                  map = new SuperMap.Mapping.Map();
                  map.Workspace = workspace;
                  map.Open(Module1.GetLayer3DDataName(pUGLayer3D));
               }
               return new Layer3DMap(pUGLayer3D, layers, map);
            case Layer3DType.VectorFile:
               return new Layer3DVectorFile(pUGLayer3D, layers);
            case Layer3DType.WMS:
               return new Layer3DWMS(pUGLayer3D, layers);
            case Layer3DType.WMTS:
               return new Layer3DWMTS(pUGLayer3D, layers);
            case Layer3DType.OSGB:
               return new Layer3DOSGBFile(pUGLayer3D, layers);
            case Layer3DType.DynamicModel:
               return new Layer3DDynamicObject(pUGLayer3D, layers);
            case Layer3DType.VolumeFile:
               return new Layer3DVolumeFile(pUGLayer3D, layers);
            case Layer3DType.Group3D:
               return new Layer3DGroup(pUGLayer3D, layers);
            case Layer3DType.Field:
               return new Layer3DField(pUGLayer3D, layers);
            case Layer3DType.OSGBGroup:
               return new Layer3DOSGBGroup(pUGLayer3D, layers);
            case Layer3DType.GridFile:
               return new Layer3DGrid(pUGLayer3D, layers);
            case Layer3DType.FieldFile:
               return new Layer3DFieldFile(pUGLayer3D, layers);
            default:
               return new Layer3D(pUGLayer3D, layers);
         }
      }

      /// <summary>
      /// The dataset a data name such as "Roads@City" names: dataset before the '@', datasource
      /// alias after it; null when either is not in the workspace.
      /// </summary>
      internal static Dataset FindDataset(Workspace workspace, string dataName)
      {
         // LastIndexOf splits at the last '@'. For "A@B@C", at is 3, the datasource alias is "C"
         // and the dataset name is "A@B". A null name or one with no '@' gives -1.
         int at = dataName == null ? -1 : dataName.LastIndexOf('@');
         if (workspace == null || at < 0)
         {
            return null;
         }
         // A missing datasource returns null before its Datasets collection is touched.
         Datasource datasource = workspace.Datasources[dataName.Substring(at + 1)];
         return datasource == null ? null : datasource.Datasets[dataName.Substring(0, at)];
      }

      /// <summary>
      /// 图层的名称，即它在图层集合中的唯一标识。
      /// </summary>
      public unsafe string Name
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Read from the native layer on every call; nothing is cached on the managed side.
            return Module1.GetLayer3DName(m_pUGLayer3D);
         }
      }

      /// <summary>
      /// 图层的标题。
      /// </summary>
      public unsafe string Caption
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            return Module1.GetLayer3DCaption(m_pUGLayer3D);
         }
         set
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // The old caption is read before the write so the event can carry both values; setting
            // the same caption again writes it but raises no event.
            string oldCaption = Caption;
            Module1.SetLayer3DCaption(m_pUGLayer3D, value);
            if (m_layers != null && oldCaption != value)
            {
               m_layers.OnLayer3DCaptionChanged(new Layer3DCaptionChangedEventArgs(this, oldCaption, value));
            }
         }
      }

      /// <summary>
      /// 图层的类型。
      /// </summary>
      public unsafe Layer3DType Type
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Goes through ToLayer3DType, so native codes such as Tif or MPKImage all report
            // ImageFile, and a native kind without a mapping throws InvalidEnumArgumentException.
            return ToLayer3DType(Module1.GetLayer3DType(m_pUGLayer3D));
         }
      }

      /// <summary>
      /// 图层是否可见。
      /// </summary>
      public unsafe bool IsVisible
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            return Module1.GetLayer3DVisible(m_pUGLayer3D) != 0;
         }
         [param: MarshalAs(UnmanagedType.I1)]
         set
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Reading the current value first lets the event be skipped when nothing changes. For
            // example, setting true on an already visible layer writes to the native layer but
            // raises nothing.
            bool old = IsVisible;
            Module1.SetLayer3DVisible(m_pUGLayer3D, value ? (byte)1 : (byte)0);
            if (m_layers != null && old != value)
            {
               m_layers.OnLayer3DVisibleChanged(new Layer3DVisibleChangedEventArgs(this, value));
            }
         }
      }

      /// <summary>
      /// 图层所显示数据的名称。
      /// </summary>
      public unsafe string DataName
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // For dataset layers, this is the string FindDataset splits as dataset@datasource, and
            // for map layers it is the name passed to Map.Open in CreateInstance.
            return Module1.GetLayer3DDataName(m_pUGLayer3D);
         }
      }

      /// <summary>
      /// 重新读取图层的数据。
      /// </summary>
      public virtual unsafe void UpdateData()
      {
         // Virtual so that layer kinds can add their own reload step; the base version only asks
         // the native layer to reread.
         if (m_pUGLayer3D == null)
         {
            throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
         }
         Module1.UpdateLayer3DData(m_pUGLayer3D);
      }

      /// <summary>
      /// Raw pointer returned with no disposed check. It is zero after ClearHandle, so callers test
      /// it themselves, as the Selection setter does for its value.
      /// </summary>
      internal unsafe UGC.UGLayer3D* ugcHandle
      {
         get
         {
            return m_pUGLayer3D;
         }
      }

      /// <summary>
      /// Repeatable: a second call finds the wrappers null and the handle no longer allocated, so
      /// it only re-zeroes fields. Child wrappers are cleared before the pointer is zeroed, and
      /// every checked member throws ObjectDisposedException afterwards. Virtual so that subclasses
      /// can release their own wrappers too.
      /// </summary>
      internal virtual unsafe void ClearHandle()
      {
         if (m_feature3Ds != null)
         {
            m_feature3Ds.ClearHandle();
            m_feature3Ds = null;
         }

         if (m_selection != null)
         {
            m_selection.ClearHandle();
            m_selection = null;
         }

         // IsAllocated guards Free, which throws InvalidOperationException on a handle that was
         // already freed.
         if (weakSelfHandle.IsAllocated)
         {
            weakSelfHandle.Free();
         }

         m_pUGLayer3D = (UGC.UGLayer3D*)IntPtr.Zero;
         m_layers = null;
         m_parentGroup = null;
      }

      /// <summary>
      /// Redirects event delivery to another collection; passing null stops Caption and IsVisible
      /// events.
      /// </summary>
      internal unsafe void SetLayers(Layer3Ds layers)
      {
         m_layers = layers;
      }

      /// <summary>
      /// Many-to-one mapping: five raster and image codes become ImageFile, and seven point, line,
      /// text, lobs, station and shapefile codes become Dataset. Any code not listed throws
      /// InvalidEnumArgumentException.
      /// </summary>
      internal static Layer3DType ToLayer3DType(UGC.UGLayer3DType type)
      {
         switch (type)
         {
            case UGC.UGLayer3DType.tlUGC3DLayerTypeRaster:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeMPKRaster:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeImage:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeMPKImage:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeTif:
               return Layer3DType.ImageFile;

            case UGC.UGLayer3DType.tlUGC3DLayerTypeKML:
               return Layer3DType.KML;

            case UGC.UGLayer3DType.tlUGC3DLayerTypePoint:
            case UGC.UGLayer3DType.tlUGC3DLayerTypePointLobs:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeText:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeLine:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeLobs:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeVoltStation:
            case UGC.UGLayer3DType.tlUGC3DLayerTypeShapefile:
               return Layer3DType.Dataset;

            case UGC.UGLayer3DType.tlUGC3DLayerTypeModel:
               return Layer3DType.Model;

            case UGC.UGLayer3DType.tlUGC3DLayerTypeMap:
               return Layer3DType.Map;

            case UGC.UGLayer3DType.tlUGC3DLayerTypeVector:
               return Layer3DType.VectorFile;
            case UGC.UGLayer3DType.tlUGC3DLayerTypeWMS:
               return Layer3DType.WMS;
            case UGC.UGLayer3DType.tlUGC3DLayerTypeWMTS:
               return Layer3DType.WMTS;
            case UGC.UGLayer3DType.tLUGC3DLayerTypeOSGB:
               return Layer3DType.OSGB;

            case UGC.UGLayer3DType.tlUGC3DLayerTypeDymModel:
               return Layer3DType.DynamicModel;
            case UGC.UGLayer3DType.tlUGC3DLayerTypeVolumeFile:
               return Layer3DType.VolumeFile;
            case UGC.UGLayer3DType.tlUGC3DLayerTypeGroup:
               return Layer3DType.Group3D;
            case UGC.UGLayer3DType.tlUGC3DLayerTypeField:
               return Layer3DType.Field;
            case UGC.UGLayer3DType.tLUGC3DLayerTypeOSGBGroup:
               return Layer3DType.OSGBGroup;
            case UGC.UGLayer3DType.tLUGC3DLayerTypeGridFile:
               return Layer3DType.GridFile;
            case UGC.UGLayer3DType.tLUGC3DLayerTypeFieldFile:
               return Layer3DType.FieldFile;
            default:
               throw new InvalidEnumArgumentException("type", (int)type, typeof(Layer3DType));
         }
      }

      /// <summary>
      /// Not the inverse of ToLayer3DType. Tif maps to ImageFile, but ImageFile maps back to the
      /// Image code. Dataset maps to Model3Ds and FlashPoint to Symbolpoint, and ToLayer3DType has
      /// a case for neither of those.
      /// </summary>
      internal static UGC.UGLayer3DType ToUGLayer3DType(Layer3DType type)
      {
         switch (type)
         {
            case Layer3DType.KML:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeKML;
            case Layer3DType.ImageFile:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeImage;

            case Layer3DType.Dataset:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeModel3Ds;

            case Layer3DType.Model:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeModel;

            case Layer3DType.FlashPoint:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeSymbolpoint;

            case Layer3DType.Map:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeMap;

            case Layer3DType.VectorFile:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeVector;
            case Layer3DType.WMS:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeWMS;
            case Layer3DType.WMTS:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeWMTS;
            case Layer3DType.OSGB:
               return UGC.UGLayer3DType.tLUGC3DLayerTypeOSGB;
            case Layer3DType.DynamicModel:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeDymModel;
            case Layer3DType.VolumeFile:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeVolumeFile;
            case Layer3DType.Group3D:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeGroup;
            case Layer3DType.Field:
               return UGC.UGLayer3DType.tlUGC3DLayerTypeField;
            case Layer3DType.OSGBGroup:
               return UGC.UGLayer3DType.tLUGC3DLayerTypeOSGBGroup;
            case Layer3DType.GridFile:
               return UGC.UGLayer3DType.tLUGC3DLayerTypeGridFile;
            case Layer3DType.FieldFile:
               return UGC.UGLayer3DType.tLUGC3DLayerTypeFieldFile;
            default:
               throw new InvalidEnumArgumentException("type", (int)type, typeof(Layer3DType));
         }
      }

      /// <summary>
      /// One-to-one with ToUGPlaneClipMode: OnlyKeepLine pairs with PCM_NOCLIP, which is distinct
      /// from ClipNothing, paired with PCM_CLIPNONE. Unlisted modes throw.
      /// </summary>
      internal static BoxClipPart ToBoxClipePart(UGC.PlaneClipMode type)
      {
         switch (type)
         {
            case UGC.PlaneClipMode.PCM_CLIPNONE:
               return BoxClipPart.ClipNothing;

            case UGC.PlaneClipMode.PCM_CLIPOUTER:
               return BoxClipPart.ClipOuter;

            case UGC.PlaneClipMode.PCM_CLIPINNER:
               return BoxClipPart.ClipInner;

            case UGC.PlaneClipMode.PCM_NOCLIP:
               return BoxClipPart.OnlyKeepLine;

            default:
               throw new InvalidEnumArgumentException("type", (int)type, typeof(BoxClipPart));
         }
      }

      internal static UGC.PlaneClipMode ToUGPlaneClipMode(BoxClipPart type)
      {
         switch (type)
         {
            case BoxClipPart.ClipNothing:
               return UGC.PlaneClipMode.PCM_CLIPNONE;

            case BoxClipPart.ClipOuter:
               return UGC.PlaneClipMode.PCM_CLIPOUTER;

            case BoxClipPart.ClipInner:
               return UGC.PlaneClipMode.PCM_CLIPINNER;

            case BoxClipPart.OnlyKeepLine:
               return UGC.PlaneClipMode.PCM_NOCLIP;

            default:
               throw new InvalidEnumArgumentException("type", (int)type, typeof(BoxClipPart));
         }
      }

      internal void OnRibbonTrailKeyPosReached(RibbonTrailKeyPosReachedEventArgs args)
      {
         // Copies the delegate to a local first, so a concurrent remove between the null test and
         // the call cannot leave it null; the layer itself is the sender.
         var handler = m_ribbonTrailKeyPosReached;
         if (handler != null)
         {
            handler(this, args);
         }
      }

      #region 属性

      /// <summary>
      /// 是否接收或反射光源。
      /// </summary>
      public unsafe bool ReceiveSunLight
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            // A cleared layer has a zero pointer, which is rejected before the native call.
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            return Module1.GetReceiveSunLight(m_pUGLayer3D) != 0;
         }
         [param: MarshalAs(UnmanagedType.I1)]
         set
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Unlike IsVisible, this setter raises no event.
            Module1.SetReceiveSunLight(m_pUGLayer3D, value ? (byte)1 : (byte)0);
         }
      }


      /// <summary>
      /// 场景中当前活动的图层选择集。
      /// </summary>
      public unsafe Selection3D Selection
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // The wrapper is made once over the layer's native selection; a layer without one
            // has no selection.
            if (m_selection == null)
            {
               UGC.UGSelection3D* pSelection = Module1.GetLayer3DSelection(m_pUGLayer3D);
               if (pSelection != null)
               {
                  // The selection wrapper is given this layer as its owner.
                  m_selection = Selection3D.CreateUGCManagedInstance(pSelection, this);
               }
            }
            return m_selection;
         }
         set
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Goes through the getter, which may create the wrapper. A layer whose native layer
            // has no selection refuses assignment with InvalidOperationException before the value
            // is even checked.
            if (this.Selection == null)
            {
               throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.Layer_CannotSetSelection));
            }
            if (value == null)
            {
               throw new ArgumentNullException("value");
            }
            if (value.ugcHandle == null)
            {
               throw new ObjectDisposedException("value", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The value is not stored; it is passed to Reset on the layer's own selection, so the
            // getter keeps returning the same wrapper object.
            this.Selection.Reset(value);
         }
      }

      /// <summary>
      /// 对应的三维要素列表
      /// </summary>
      public unsafe Feature3Ds Features
      {
         get
         {
            if (m_pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Only the native-pointer constructor sets this. For a layer built from a name, the
            // pointer is zero, so the check above throws before a null list could be returned.
            return this.m_feature3Ds;
         }
      }


      /// <summary>
      /// 指示该图层几何对象是否可被选择。如果对象可选，则该值为 <see langword="true"/>，否则即视为不可选择，其值为 <see langword="false"/>。
      /// </summary>
      public unsafe bool IsSelectable
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            UGC.UGLayer3D* pUGLayer3D = m_pUGLayer3D;
            if (pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Nonzero from the native call means selectable.
            return (Module1.GetIsSelectable(pUGLayer3D) != 0) != false;
         }
         [param: MarshalAs(UnmanagedType.I1)]
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Unlike Caption and IsVisible, this setter raises the change event on every set, even
            // when the value is the same.
            Module1.SetLayer3DSelectable(pLayer, value ? (byte)1 : (byte)0);
            m_layers.OnLayer3DSelectableChanged(new Layer3DSelectableChangedEventArgs(this, value));
         }
      }

      /// <summary>
      /// 图层数据的地理范围。
      /// </summary>
      public unsafe Rectangle2D Bounds
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            double left, bottom, right, top;
            // The native call fills the four edges in left, bottom, right, top order, the same
            // order the Rectangle2D constructor takes.
            Module1.GetLayer3DBounds(pLayer, out left, out bottom, out right, out top);
            return new Rectangle2D(left, bottom, right, top);
         }
      }

      /// <summary>
      /// 指示该图层是否可被编辑。如果可编辑，则该值为 <see langword="true"/>，否则即视为不可编辑，其值为 <see langword="false"/>。
      /// </summary>
      public unsafe bool IsEditable
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            UGC.UGLayer3D* pUGLayer3D = m_pUGLayer3D;
            if (pUGLayer3D == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetIsEditable(pUGLayer3D) != 0;
         }
         [param: MarshalAs(UnmanagedType.I1)]
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Besides this layer, the native call receives the owning collection's native layer
            // list. The change event below is raised on every set, changed or not.
            Module1.SetIsEditable(m_layers.GetUGLayer3Ds(), pLayer, value ? (byte)1 : (byte)0);

            Layer3DEditableChangedEventArgs args = new Layer3DEditableChangedEventArgs(this, value);
            m_layers.OnLayer3DEditableChanged(args);
         }
      }

      /// <summary>
      /// 过滤最小像素，可以大大提高显示速度（当图层的类型为模型时不可用）。
      /// </summary>
      public unsafe int FilterPixelSize
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetFilterPixelSize(pLayer);
         }
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Written straight through, with no range check and no event on this side.
            Module1.SetFilterPixelSize(pLayer, value);
         }
      }

      /// <summary>
      /// 图层最大可见高度。
      /// </summary>
      public unsafe double MaxVisibleAltitude
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetMaxVisibleAltitude(pLayer);
         }
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // The minimum and maximum altitudes are stored by separate calls, and nothing here
            // checks that the minimum stays below the maximum.
            Module1.SetMaxVisibleAltitude(pLayer, value);
         }
      }

      /// <summary>
      /// 图层最小可见高度。
      /// </summary>
      public unsafe double MinVisibleAltitude
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetMinVisibleAltitude(pLayer);
         }
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            Module1.SetMinVisibleAltitude(pLayer, value);
         }
      }

      /// <summary>
      /// 对象最大可见距离
      /// </summary>
      public unsafe double MaxObjectVisibleDistance
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            // Read-only on this type; there is no setter here.
            return Module1.GetMaxObjectVisibleDistance(pLayer);
         }
      }

      /// <summary>
      /// 对象最小可见距离
      /// </summary>
      public unsafe double MinObjectVisibleDistance
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetMinObjectVisibleDistance(pLayer);
         }
      }

      /// <summary>
      /// 是否进行图层融合。
      /// </summary>
      [ObsoleteAttribute]
      public unsafe bool ChangedToLayerStyle
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return (Module1.GetChangedToLayerStyle(pLayer) != 1) != false;
         }
      }

      /// <summary>
      /// 图层可见距离。
      /// <para>该属性设置为 0 的时表示不控制图层的可见距离，即视为任何时候都可见，如果设置为大于 0 的某个特定数值，则表示超过了该可见距离的图层将自动隐藏，同时也不进行绘制。</para>
      /// </summary>
      [ObsoleteAttribute]
      public double VisibleDistance
      {
         get
         {
            return 0.0;
         }
         set
         {
         }
      }

      /// <summary>
      /// 图层是否允许产生阴影。
      /// </summary>
      public unsafe bool IsShadowEnabled
      {
         [return: MarshalAs(UnmanagedType.I1)]
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // True for both the selection and all shadow types; only enSTNone gives false.
            return (Module1.GetShadowType(pLayer) != UGC.ShadowType.enSTNone) != false;
         }
      }

      /// <summary>
      /// 图层的阴影类型。
      /// </summary>
      public unsafe ShadowType ShadowType
      {
         get
         {
            // Starts at NONE, so a native value outside the three cases below also reports NONE.
            ShadowType type = ShadowType.NONE;
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            UGC.ShadowType stType = Module1.GetShadowType(pLayer);
            switch (stType)
            {
               case UGC.ShadowType.enSTNone:
                  type = ShadowType.NONE;
                  break;

               case UGC.ShadowType.enSTSelection:
                  type = ShadowType.SELECTION;
                  break;

               case UGC.ShadowType.enSTAll:
                  type = ShadowType.ALL;
                  break;
            }
            return type;
         }
      }

      /// <summary>
      /// 图层透明度阈值。根据该阈值过滤透明纹理。
      /// <para>
      /// <example>
      /// 如果您软件的运行结果的透明物体的 alpha 值中有既不是 0, 也不是 1 的情况，该物体会产生在其他物体之前，甚至覆盖其他物体的情况。稍好的情况是 alpha 值很小的物体产生了黑边的后果。
      /// </example>
      /// </para>
      /// </summary>
      public unsafe double AlphaReject
      {
         get
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            return Module1.GetAlphaReject(pLayer);
         }
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            // Narrowed to float on the way in, so setting 0.1 reads back as about
            // 0.100000001490116 rather than 0.1.
            Module1.SetAlphaReject(pLayer, (float)value);
         }
      }

      /// <summary>
      /// 返回 Layer3D 所在的图层组。
      /// </summary>
      public Layer3DGroup ParentGroup
      {
         get
         {
            // Managed-only, with no native call and no disposed check, so it still works after
            // ClearHandle, which resets it to null.
            return this.m_parentGroup;
         }
         set
         {
            this.m_parentGroup = value;
         }
      }
      #endregion


      #region 方法

      /// <summary>
      /// 获取图层的剖面属性。
      /// </summary>
      /// <returns>图层剖面属性</returns>
      public unsafe BoxClipPart GetBoxClipPart()
      {
         UGC.UGLayer3D* pLayer = m_pUGLayer3D;
         if (pLayer == null)
         {
            throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
         }

         // ToBoxClipePart throws InvalidEnumArgumentException for a native mode outside the four
         // it knows.
         return ToBoxClipePart(Module1.GetBoxClipPart(pLayer));
      }

      /// <summary>
      /// 图层纹理与底色混合类型。
      /// </summary>
      public unsafe MixColorType MixColorType
      {
         get
         {
            MixColorType type = MixColorType.REPLACE;
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }

            UGC.LayerBlendOperation eBlend = Module1.GetMixColorType(pLayer);
            switch (eBlend)
            {
               case UGC.LayerBlendOperation.enBORelace:
                  type = MixColorType.REPLACE;
                  break;

               case UGC.LayerBlendOperation.enBOMix:
                  type = MixColorType.MIX;
                  break;

               // Any other native blend value reads as REPLACE.
               default:
                  type = MixColorType.REPLACE;
                  break;
            }
            return type;
         }
         set
         {
            UGC.UGLayer3D* pLayer = m_pUGLayer3D;
            if (pLayer == null)
            {
               throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
            }
            UGC.LayerBlendOperation eBlend;
            switch (value)
            {
               case MixColorType.REPLACE:
                  eBlend = UGC.LayerBlendOperation.enBORelace;
                  break;

               case MixColorType.MIX:
                  eBlend = UGC.LayerBlendOperation.enBOMix;
                  break;

               // Only REPLACE and MIX can be written; other values throw before anything reaches
               // the native layer.
               default:
                  throw new InvalidEnumArgumentException("value", (int)value, typeof(MixColorType));
            }

            Module1.SetMixColorType(pLayer, eBlend);
         }
      }


      /// <summary>
      /// 获取图层在某个视口内是否可见。
      /// </summary>
      /// <param name="index">视口索引，该整数值使用 <see cref="Viewports" /> 类型的数组下标的索引值。</param>
      /// <returns>布尔值，表示当前图层在所指定的视口内是否可见，True 表示可见，False 表示不可见。</returns>
      [return: MarshalAs(UnmanagedType.I1)]
      public unsafe bool GetVisibleInViewport(short index)
      {
         UGC.UGLayer3D* pLayer = m_pUGLayer3D;
         if (pLayer == null)
         {
            throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
         }

         // The index is passed on unchanged, with no bounds check on this side.
         return Module1.GetVisibleInViewport(pLayer, index) != 0;
      }

      /// <summary>
      /// 设置图层在某个视口内是否可见。
      /// </summary>
      /// <param name="index">视口索引，该整数值使用 <see cref="Viewports" /> 类型的数组下标的索引值。</param>
      /// <param name="value">布尔值，True 表示该图层在所指定的视口内可见，False 表示该图层在所指定的视口内不可见。</param>
      public unsafe void SetVisibleInViewport(short index, [MarshalAs(UnmanagedType.I1)]bool value)
      {
         UGC.UGLayer3D* pLayer = m_pUGLayer3D;
         if (pLayer == null)
         {
            throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
         }

         Module1.SetVisibleInViewport(pLayer, index, value ? (byte)1 : (byte)0);
      }

      /// <summary>
      /// Backing delegate for the event; it is null when nothing is subscribed.
      /// </summary>
      private RibbonTrailKeyPosReachedEventHandler m_ribbonTrailKeyPosReached;

      /// <summary>
      /// 飘带器到达添加的关键位置时触发该事件。
      /// <reamrks>
      /// 若要添加关键位置，使用<see cref="MoveOverlay"/>类的<see cref="M:SuperMap.Realspace.MoveOverlay.AddKeyPos(System.Int32,System.Boolean)"/>方法将指定图层的某个要素添加到场景的关键位置
      /// </reamrks>
      /// </summary>
      public event RibbonTrailKeyPosReachedEventHandler RibbonTrailKeyPosReached
      {
         // Synchronized on an instance accessor locks the layer object, so concurrent subscribes
         // and unsubscribes cannot lose each other's Combine or Remove. Removing the last handler
         // leaves the field null.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            m_ribbonTrailKeyPosReached = (RibbonTrailKeyPosReachedEventHandler)
                Delegate.Combine(m_ribbonTrailKeyPosReached, value);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            m_ribbonTrailKeyPosReached = (RibbonTrailKeyPosReachedEventHandler)
                Delegate.Remove(m_ribbonTrailKeyPosReached, value);
         }
      }

      [SpecialName]
      protected void raise_RibbonTrailKeyPosReached(object value0, RibbonTrailKeyPosReachedEventArgs value1)
      {
         // Same local copy as in OnRibbonTrailKeyPosReached, but the caller supplies the sender,
         // so derived layers can raise the event with another object as source.
         RibbonTrailKeyPosReachedEventHandler handler = this.m_ribbonTrailKeyPosReached;
         if (handler != null)
         {
            handler(value0, value1);
         }
      }

      /// <summary>
      /// 获取要素编辑接口。
      /// </summary>
      /// <returns></returns>
      public unsafe EditFeature GetEditFeature()
      {
         UGC.UGLayer3D* pLayer = m_pUGLayer3D;
         if (pLayer == null)
         {
            throw new ObjectDisposedException("Layer3D", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
         }

         // Builds a new wrapper on every call, each over the pointer as it is at this moment.
         return new EditFeature(pLayer);
      }

      /// <summary>
      /// 获取图层组中的所有Layer3D图层对象集合。
      /// </summary>
      /// <returns>图层集合。</returns>
      public virtual List<Layer3D> GetDataLayers()
      {
         // A base layer returns a one-element list holding itself; the method is virtual so group
         // kinds can return their member layers instead.
         List<Layer3D> layerList = new List<Layer3D>();
         layerList.Add(this);
         return layerList;
      }

      #endregion
   }
}

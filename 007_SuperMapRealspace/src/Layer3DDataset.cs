/*
 * Wraps a dataset layer pointer from the Layer3D base and attaches managed helpers to it. The
 * display filter and hypsometric setting are built in the constructor, while the theme, additional
 * setting and pipe settings are built lazily on first read. Every public accessor first checks the
 * base layer pointer and throws ObjectDisposedException once it is null. Setters for the filter
 * and settings keep the existing helper object and Reset it from the supplied one instead of
 * swapping references. ClearHandle detaches each cached helper and frees the weak self handle
 * before handing over to the base, and the Stepped event is raised through OnStepFinished.
 */
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 表示 SuperMap 的三维图层。
    /// </summary>
    public class Layer3DDataset : Layer3D
    {
        #region Overridden Methods
        /// <summary>
        /// Built once in the constructor from the layer's current display filter; DisplayFilter
        /// returns and resets this same object.
        /// </summary>
        private QueryParameter m_query;
        /// <summary>
        /// Created on first read of AdditionalSetting, with a subclass chosen by the dataset's
        /// type; it stays null for other dataset types.
        /// </summary>
        private Layer3DSetting m_layer3DSetting;
        private Dataset m_dataset;
        /// <summary>
        /// Created on first read of Theme and reused until ClearHandle.
        /// </summary>
        private Theme3D m_theme3D;
        private PipeLayerSettings m_PipeLayerSetting;
        private HypsometricSetting m_hypsometricSetting;
        /// <summary>
        /// Weak, so it does not keep this layer alive; its IntPtr form is what the remove accessor
        /// of Stepped hands to SetSteppedCallback.
        /// </summary>
        private GCHandle m_selfHandle;
        /// <summary>
        /// Backing delegate for the Stepped event, which has custom add and remove accessors.
        /// </summary>
        private SteppedEventHandler m_stepped;

        /// <summary>
        /// Wraps a dataset layer: its dataset, a filter query copied from the layer's, the
        /// hypsometric setting the layer holds, and the weak handle the stepped callback gets.
        /// </summary>
        internal unsafe Layer3DDataset(UGLayer3D* pUGLayer3D, Layer3Ds layers, Dataset dataset)
            : base(pUGLayer3D, layers)
        {
            m_dataset = dataset;
            m_query = new QueryParameter(Module1.GetLayer3DDisplayFilter(pUGLayer3D));
            m_hypsometricSetting = new HypsometricSetting(pUGLayer3D->GetHypsometricSetting());
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        #region 清除handle

        internal override unsafe void ClearHandle()
        {
            // Each cached helper's own ClearHandle runs before the field is nulled, which reaches
            // objects callers may still hold rather than only dropping this layer's reference.
            if (m_query != null)
            {
                m_query.ClearHandle();
                m_query = null;
            }

            if (m_layer3DSetting != null)
            {
                m_layer3DSetting.ClearHandle();
                m_layer3DSetting = null;
            }

            if (m_PipeLayerSetting != null)
            {
                m_PipeLayerSetting.ClearHandle();
                m_PipeLayerSetting = null;
            }

            // The dataset came in through the constructor, so it is only dereferenced here, with
            // no ClearHandle call.
            this.m_dataset = null;
            if (m_theme3D != null)
            {
                m_theme3D.ClearHandle();
                m_theme3D = null;
            }
            
            // GCHandle.Free on a handle that is not allocated throws InvalidOperationException.
            // Free resets the field, so on a second call to ClearHandle this check skips it.
            if (this.m_selfHandle.IsAllocated)
            {
                this.m_selfHandle.Free();
            }

            // The base runs last, after every helper tied to this layer has been detached.
            base.ClearHandle();
        }
        #endregion

        #endregion

        /// <summary>
        /// Raises Stepped with this layer as sender, and does nothing when no handler is attached.
        /// </summary>
        internal void OnStepFinished(SteppedEventArgs args)
        {
            if (this.m_stepped != null)
            {
                this.m_stepped(this, args);
            }
        }

        #region Events
        /// <summary>
        /// 流处理进度更改后发生。
        /// </summary>
        /// <remarks>
        /// 该事件目前在坡度坡向专题图创建过程中使用。
        /// </remarks>
        public unsafe event SteppedEventHandler Stepped
        {
            add
            {
                this.m_stepped += value;
            }
            remove
            {
                // When the last handler is removed, the callback is set to IntPtr.Zero for the
                // handle that identifies this layer.
                this.m_stepped -= value;
                if (m_stepped == null)
                {
                    IntPtr handle = GCHandle.ToIntPtr(this.m_selfHandle);
                    UGC.UGC.SetSteppedCallback(IntPtr.Zero, (void*)handle);
                }
            }
        }
        #endregion
        /// <summary>
        /// 获取数据集三维图层的数据集。
        /// </summary>
        public unsafe Dataset Dataset
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                // Returns the dataset passed to the constructor; no UGC call is made.
                return this.m_dataset;
            }
        }

        /// <summary>
        /// 设置数据集三维图层的专题图。
        /// </summary>
        public unsafe Theme3D Theme
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }

                // Built on first read through Theme3D.CreateInstance and cached, so repeated reads
                // return the same object.
                if (m_theme3D == null)
                {
                    this.m_theme3D = Theme3D.CreateInstance(this);
                }
                return this.m_theme3D;
            }
        }
        /// <summary>
        /// 三维矢量数据集图层过滤表达式，用来设置图层上要显示的对象。
        /// </summary>
        public unsafe QueryParameter DisplayFilter
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                return this.m_query;
            }
            set
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }

                // A null filter raises ArgumentException, and one whose ugcHandle is already null
                // raises ObjectDisposedException, both before the stored filter is touched.
                if (value == null)
                {
                    throw new ArgumentException(RS.GetString(RS.ArgumentIsNull), "value");
                }
                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                // The stored filter keeps its identity and takes the values of value through
                // Reset, so a reference returned earlier by the getter is still the one the layer
                // holds.
                this.m_query.Reset(value);
            }
        }

        /// <summary>
        /// 数据集图层附加的其他设置。
        /// </summary>
        public unsafe Layer3DSetting AdditionalSetting
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                // Lazy creation picks the subclass by the exact runtime type of the dataset,
                // compared with ==, so a DatasetGrid yields Layer3DSettingGrid. A null or disposed
                // dataset, or any other type, leaves the field null; the getter then returns null
                // and tries again on the next read.
                if (m_layer3DSetting == null)
                {
                    Dataset dataset = this.Dataset;
                    if (dataset != null && dataset.ugcHandle != null)
                    {
                        Type dataType = dataset.GetType();
                        if (dataType == typeof(DatasetVector))
                        {
                            m_layer3DSetting = new Layer3DSettingVector(this);
                        }
                        else if (dataType == typeof(DatasetImage))
                        {
                            m_layer3DSetting = new Layer3DSettingImage(this);
                        }
                        else if (dataType == typeof(DatasetGrid))
                        {
                            m_layer3DSetting = new Layer3DSettingGrid(this);
                        }
                        else if (dataType == typeof(DatasetVolume))
                        {
                            m_layer3DSetting = new Layer3DSettingVolume(this);
                        }
                    }
                }

                return m_layer3DSetting;
            }
            set
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                // Reading the property here runs the lazy creation above, so a first call to the
                // setter may create the setting before it is compared.
                if (this.AdditionalSetting == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer3D_AdditionalSettingInvalid));
                }

                // The incoming setting must report the same Type as the one built for this
                // dataset; any other Type raises ArgumentException before anything is changed.
                if (this.AdditionalSetting.Type != value.Type)
                {
                    throw new ArgumentException(RS.GetString(RS.Layer3D_InvalidAdditionalSettingType), "value");
                }

                // Reset fills the existing instance, so the stored reference is not replaced.
                this.m_layer3DSetting.Reset(value);
            }
        }

        /// <summary>
        /// 获取或设置管线图层集合。
        /// </summary>
        public unsafe PipeLayerSettings PipeLayerSetting
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                // Created on first read and kept until ClearHandle, so the getter never returns
                // null while the layer is live.
                if (m_PipeLayerSetting == null)
                {
                    this.m_PipeLayerSetting = new PipeLayerSettings(this);
                }

                return m_PipeLayerSetting;
            }
            set
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                if (this.PipeLayerSetting == null)
                {
                    throw new InvalidOperationException(RS.GetString(RS.Layer3D_AdditionalSettingInvalid));
                }

                // As with the other settings, the cached object is reset from value rather than
                // replaced.
                this.m_PipeLayerSetting.Reset(value);

            }
        }

        /// <summary>
        /// 获取或设置影像亮度。
        /// </summary>
        public unsafe float Brightness
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Each image adjustment property recasts the layer pointer to
                // UGLayer3DDatasetModelPro* and fetches the adjustment parameters again on every
                // access. Nothing is cached on the managed side, and values pass through with no
                // range check.
                return UGC.UGC.GetImageBrightness(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer));
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetImageBrightness(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer), value);
            }
        }

        /// <summary>
        /// 获取或设置影像对比度。
        /// </summary>
        public unsafe float Constrast
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetImageContrast(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer));
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetImageContrast(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer), value);
            }
        }

        /// <summary>
        /// 获取或设置影像色调。
        /// </summary>
        public unsafe float Hue
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Hue, Saturation and Gamma follow the Brightness pattern, each reading or writing
                // one field of the fetched adjustment parameters.
                return UGC.UGC.GetImageHue(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer));
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetImageHue(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer), value);
            }
        }

        /// <summary>
        /// 获取或设置影像饱和度。
        /// </summary>
        public unsafe float Saturation
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetImageSaturation(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer));
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetImageSaturation(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer), value);
            }
        }

        /// <summary>
        /// 获取或设置影像 Gamma 值。
        /// </summary>
        public unsafe float Gamma
        {
            get
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return UGC.UGC.GetImageGamma(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer));
            }
            set
            {
                UGLayer3D* pUGLayer = this.m_pUGLayer3D;
                if (pUGLayer == null)
                {
                    throw new ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.UGC.SetImageGamma(UGC.UGC.GetImageAdjustParams((UGC.UGLayer3DDatasetModelPro*)pUGLayer), value);
            }
        }

        /// <summary>
        /// 获取三维图层用于分层设色的图像。
        /// </summary>
        public unsafe HypsometricSetting HypsometricSetting
        {
            get
            {
                if (this.m_pUGLayer3D == null)
                {
                    throw new ObjectDisposedException("Layer3DDataset", RS.GetString(RS.HasDisposed));
                }
                // Returns the wrapper built once in the constructor from the layer's hypsometric
                // setting; this getter creates nothing.
                return this.m_hypsometricSetting;
            }
        }
    }
}

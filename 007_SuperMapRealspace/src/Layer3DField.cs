/*
 * Represents a 3D layer built from a field dataset. It keeps a managed reference to the assigned
 * Dataset and passes that dataset's native handle to the native field layer. Exaggeration,
 * TimeScale and the read-only TimeSpan go through an unchecked cast of the base pointer to the
 * native field-layer type. Every member throws ObjectDisposedException once the base handle has
 * been cleared.
 */
using System;
using UGC;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    /// <summary>
	/// 字段图层类。
	/// </summary>
	public unsafe class Layer3DField:Layer3D
	{
        /// <summary>
        /// Built once in the constructor through Colors.CreateObjectsManagedInstance.
        /// </summary>
        Colors m_colors;//每个对象单独设置颜色

        /// <summary>
        /// Managed cache read by the Dataset getter. It stays null until the setter runs, because
        /// the getter never reads the dataset back from the native layer.
        /// </summary>
        private Dataset m_dataset;
        /// <summary>
        /// The base constructor stores the native layer pointer. This constructor only adds the
        /// color collection.
        /// </summary>
        internal Layer3DField(UGLayer3D *pUGLayer3D, Layer3Ds layers) : base(pUGLayer3D, layers)
        {
            m_colors = Colors.CreateObjectsManagedInstance();
        }


        internal override void ClearHandle()
        {
            base.ClearHandle();
        }

        /// <summary>
        /// 字段图层的数据集。
        /// </summary>
        public Dataset Dataset
        {
            get{
                if (m_pUGLayer3D == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_dataset;
            }
            set{
                if (m_pUGLayer3D == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                  // The managed cache is updated before the native call, so the getter returns the
                  // new dataset even if the native SetDataset fails.
                  m_dataset = value;
                ((UGLayer3DDatasetField*)m_pUGLayer3D)->SetDataset(value.ugcHandle,1);
            }
        }

        /// <summary>
        /// Z 方向上的夸张系数，取值范围0~100
        /// </summary>
        public double Exaggeration
        {
            get{
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return ((UGLayer3DDatasetField*)self)->GetExaggeration();
            }
            // The value is passed to the native layer with no range check on this side.
            set{
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                ((UGLayer3DDatasetField*)self)->SetExaggeration(value);
            }
        }
        /// <summary>
        /// 纵向数据切换的时间缩放系数，取值范围0~100
        /// </summary>
        public double TimeScale
        {
            get{
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return ((UGLayer3DDatasetField*)self)->GetTimeScale();
            }
            // Passed through unchanged, with no range check here.
            set{
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                ((UGLayer3DDatasetField*)self)->SetTimeScale(value);
            }
        }

        /// <summary>
        /// 相邻两次数据再现的时间跨度。
        /// </summary>
        public double TimeSpan
        {
            // Read-only. The value comes from the native field layer on each read and is not
            // cached.
            get{
                UGLayer3D* self = m_pUGLayer3D;
                if (self == null)
                {
                    throw new System.ObjectDisposedException("Layer3DDatasetField"
                        , SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));                    
                }
                return ((UGLayer3DDatasetField*)self)->GetTimeSpan();
            }
        }
	}
}

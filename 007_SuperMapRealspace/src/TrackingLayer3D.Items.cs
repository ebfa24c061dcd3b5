using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public partial class TrackingLayer3D
    {
        /// <summary>
        /// 跟踪图层中对象的个数。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                // A null layer pointer counts as disposed.
                if (m_pTrackingLayer == null)
                {
                    throw new ObjectDisposedException("TrackingLayer3D", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetTrackingCount(m_pTrackingLayer);
            }
        }

        /// <summary>
        /// 向跟踪图层添加一个带标签的几何对象，返回它的索引。
        /// </summary>
        public unsafe int Add(Geometry geometry, string tag)
        {
            if (m_pTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer3D", RS.GetString(RS.HasDisposed));
            }
            if (geometry == null)
            {
                throw new ArgumentNullException("geometry", RS.GetString(RS.ArgumentIsNull));
            }
            // A null tag is stored as the empty string. The index comes from the native layer.
            return Module1.AddTrackingGeometry(m_pTrackingLayer, geometry, tag == null ? string.Empty : tag);
        }

        /// <summary>
        /// 返回第一个带有指定标签的对象的索引，没有时返回 -1。
        /// </summary>
        public unsafe int IndexOf(string tag)
        {
            if (m_pTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer3D", RS.GetString(RS.HasDisposed));
            }
            // Count is re-read on each pass. The comparison is the ordinal, case-sensitive string
            // ==, and the first match wins.
            for (int i = 0; i < Count; i++)
            {
                if (Module1.GetTrackingTag(m_pTrackingLayer, i) == tag)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 移除指定索引处的对象。
        /// </summary>
        public unsafe bool Remove(int index)
        {
            if (m_pTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer3D", RS.GetString(RS.HasDisposed));
            }
            // The index is checked before the native removal. Once the native call returns, the
            // result is always true.
            CheckIndex(index);
            Module1.RemoveTrackingGeometry(m_pTrackingLayer, index);
            return true;
        }
    }
}

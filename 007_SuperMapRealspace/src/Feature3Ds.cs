using System;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 三维要素集合，即图层的要素列表。集合中的每一项是一个要素（<see cref="Feature3D"/>）或一个子集合（<see cref="Feature3Ds"/>）。
    /// </summary>
    public class Feature3Ds
    {
        private unsafe UGC.UGFeature3Ds* m_pUGFeature3Ds;

        /// <summary>
        /// Wraps an existing native collection. The public constructor creates a new native
        /// collection instead.
        /// </summary>
        private unsafe Feature3Ds(UGC.UGFeature3Ds* pUGFeature3Ds)
        {
            this.m_pUGFeature3Ds = pUGFeature3Ds;
        }

        /// <summary>
        /// 构造一个空的三维要素集合。
        /// </summary>
        public unsafe Feature3Ds()
        {
            this.m_pUGFeature3Ds = Module1.NewFeature3Ds();
        }

        internal static unsafe Feature3Ds CreateUGCManagedInstance(UGC.UGFeature3Ds* pUGFeature3Ds)
        {
            return new Feature3Ds(pUGFeature3Ds);
        }

        internal unsafe UGC.UGFeature3Ds* ugcHandle
        {
            get
            {
                return m_pUGFeature3Ds;
            }
        }

        private unsafe UGC.UGFeature3Ds* Handle
        {
            get
            {
                if (m_pUGFeature3Ds == null)
                {
                    throw new ObjectDisposedException("Feature3Ds");
                }
                return m_pUGFeature3Ds;
            }
        }

        /// <summary>
        /// 集合中要素的数目。
        /// </summary>
        public unsafe int Count
        {
            // Checks the pointer directly rather than through Handle, with the same exception
            // type. Each read asks native code again, so the count always reflects the list as it
            // is now.
            get
            {
                if (m_pUGFeature3Ds == null)
                {
                    throw new ObjectDisposedException("Feature3Ds");
                }
                return Module1.GetFeature3DsCount(m_pUGFeature3Ds);
            }
        }

        /// <summary>
        /// 指定索引处的项：一个 <see cref="Feature3D"/> 或一个 <see cref="Feature3Ds"/>。
        /// </summary>
        public unsafe object this[int index]
        {
            get
            {
                // The bound uses Count as read now, so valid indexes run from 0 to Count - 1.
                if (index < 0 || index >= Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
                }
                void* item = Module1.GetFeature3DsItem(Handle, index);
                // The item's kind is asked per index. A group becomes a Feature3Ds wrapper, and
                // anything else becomes a Feature3D. Every read builds a new wrapper, so two reads
                // of one index are never the same object.
                if (Module1.IsFeature3DsItemGroup(Handle, index) != 0)
                {
                    return new Feature3Ds((UGC.UGFeature3Ds*)item);
                }
                return Feature3D.CreateUGCManagedInstance((UGC.UGFeature3D*)item);
            }
        }

        /// <summary>
        /// 集合的名称。
        /// </summary>
        public unsafe string Name
        {
            get { return Module1.GetFeature3DsName(Handle); }
            set { Module1.SetFeature3DsName(Handle, value); }
        }

        /// <summary>
        /// 集合是否可见。
        /// </summary>
        public unsafe bool IsVisible
        {
            get { return Module1.IsFeature3DsVisible(Handle) != 0; }
            set { Module1.SetFeature3DsVisible(Handle, value ? (byte)1 : (byte)0); }
        }

        /// <summary>
        /// 在指定位置插入一个要素；集合此后持有该要素，返回集合中的该要素。
        /// </summary>
        public unsafe Feature3D Insert(int index, Feature3D feature3D)
        {
            // The last argument marks the item kind for native code: 0 for a feature here, and 1
            // for a sub-collection in the other overload.
            CheckInsert(index, feature3D);
            Module1.InsertFeature3DsItem(Handle, index, feature3D.ugcHandle, 0);
            return feature3D;
        }

        /// <summary>
        /// 在指定位置插入一个子集合；集合此后持有该子集合，返回集合中的该子集合。
        /// </summary>
        public unsafe Feature3Ds Insert(int index, Feature3Ds feature3Ds)
        {
            CheckInsert(index, feature3Ds);
            Module1.InsertFeature3DsItem(Handle, index, feature3Ds.ugcHandle, 1);
            return feature3Ds;
        }

        /// <summary>
        /// Insert allows an index equal to Count, which appends, while reading allows at most Count
        /// - 1. With 3 items, Insert accepts 0 to 3 and the indexer 0 to 2. A null item throws
        /// before the index is checked, and the exception names the parameter "item".
        /// </summary>
        private void CheckInsert(int index, object item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException("index", index, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
        }

        /// <summary>
        /// 移除并删除集合中的一个要素；不在集合中时返回 false。
        /// </summary>
        public unsafe bool Remove(Feature3D feature3D)
        {
            // A null argument returns false without throwing. Handle is never reached in that
            // case, so even a disposed collection returns false for null.
            return feature3D != null && Module1.RemoveFeature3DsItem(Handle, feature3D.ugcHandle) != 0;
        }

        /// <summary>
        /// 移除并删除集合中的一个子集合；不在集合中时返回 false。
        /// </summary>
        public unsafe bool Remove(Feature3Ds feature3Ds)
        {
            return feature3Ds != null && Module1.RemoveFeature3DsItem(Handle, feature3Ds.ugcHandle) != 0;
        }

        /// <summary>
        /// 将指定索引处的项移到目标集合的指定位置。
        /// </summary>
        public unsafe bool MoveTo(int index, Feature3Ds target, int targetIndex)
        {
            // The target is checked for null before the index. A disposed target throws
            // ObjectDisposedException through its own Handle.
            if (target == null)
            {
                throw new ArgumentNullException("target", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", index, SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentOutOfRange));
            }
            return Module1.MoveFeature3DsItem(Handle, index, target.Handle, targetIndex) != 0;
        }

        /// <summary>
        /// 从 KML 字符串读取集合的内容。
        /// </summary>
        public unsafe bool FromKML(string kml)
        {
            return Module1.Feature3DsFromKML(Handle, kml) != 0;
        }

        /// <summary>
        /// 将集合输出为 KML 字符串。
        /// </summary>
        public unsafe string ToKML()
        {
            return Module1.Feature3DsToKML(Handle);
        }

        /// <summary>
        /// After this, every member except ugcHandle throws ObjectDisposedException, and ugcHandle
        /// returns null.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGFeature3Ds = null;
        }
    }
}

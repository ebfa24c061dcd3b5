/*
 * Manages the terrain layers laid over a scene. TerrainLayers holds a managed list of TerrainLayer
 * wrappers, the owning Scene and the hypsometric, modify-terrain and slope settings, and raises
 * events when layers are added, removed, renamed or shown and hidden. Each TerrainLayer wraps a
 * native terrain accessor and keeps a back-reference to its collection. Setting IsVisible
 * therefore writes the native flag, calls TerrainLayerChanged and then raises the collection's
 * visibility event. Once ClearHandle has set the list to null, the checked members throw
 * ObjectDisposedException. The move helpers turn into MoveTo calls with a computed target index.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SuperMap.Data;
using System.Collections;
using System.Runtime.InteropServices;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 叠加地形的图层集合。
    /// </summary>
    public partial class TerrainLayers : IEnumerable
    {
        /// <summary>
        /// Null after ClearHandle. The indexers, Remove, Contains and the move methods check it to
        /// detect disposal; GetEnumerator does not.
        /// </summary>
        private List<TerrainLayer> m_layerList;

        /// <summary>
        /// The owning scene; ClearHandle sets it to null.
        /// </summary>
        internal Scene m_scene;

        // 分层设色设置
        private HypsometricSetting m_hypsometricSetting;

        // 地形修改设置
        private ModifyTerrainSetting m_modifyTerrainSetting;

        // 坡度分析设置
        private SlopeSetting m_slopeSetting;

      
        /// <summary>
        /// Clears each layer's handle before dropping the list, so a layer a caller still holds
        /// throws ObjectDisposedException instead of using its old accessor. A second call does
        /// nothing more, because the list is checked for null.
        /// </summary>
        internal void ClearHandle()
        {
            if (m_layerList != null)
            {
                foreach (var layer in m_layerList)
                {
                    if (layer != null)
                    {
                        layer.ClearHandle();
                    }
                }
                m_layerList.Clear();
                m_layerList = null;
            }
            m_scene = null;          
        }

        /// <summary>
        /// 叠加地形的图层集合被清空时发生。
        /// </summary>
        internal event EventHandler TerrainLayersCleared;
        
        /// <summary>
        /// 叠加地形的图层被添加的时候发生。
        /// </summary>
        public event TerrainLayerAddedEventHandler Added;

        /// <summary>
        /// 叠加地形图层被移除的时候发生。
        /// </summary>
        public event TerrainLayerRemovedEventHandler Removed;

        /// <summary>
        /// 叠加地形图层的标题改变的时候发生。
        /// </summary>
        public event TerrainLayerCaptionChangedEventHandler TerrainLayerCaptionChanged;

        /// <summary>
        /// The sender is the collection, not the layer whose caption changed.
        /// </summary>
        internal void OnTerrainLayerCaptionChanged(TerrainLayerCaptionChangedEventArgs args)
        {
            if (this.TerrainLayerCaptionChanged != null)
            {
                this.TerrainLayerCaptionChanged(this, args);
            }
        }

        /// <summary>
        /// 叠加地形图层的可见性改变的时候发生。
        /// </summary>
        public event TerrainLayerVisibleChangedEventHandler TerrainLayerVisibleChanged;

        internal void OnTerrainLayerVisibleChanged(TerrainLayerVisibleChangedEventArgs args)
        {
            if (this.TerrainLayerVisibleChanged != null)
            {
                this.TerrainLayerVisibleChanged(this, args);
            }
        }

        /// <summary>
        /// 返回指定名称的叠加地形图层对象。
        /// </summary>
        /// <param name="name">指定的名称。</param>
        /// <returns>叠加地形图层对象。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>       
        public TerrainLayer this[string name]
        {
            get
            {
                if (m_layerList == null)
                {
                    throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
                }
                TerrainLayer layer = null;
                // Returns null instead of throwing when no layer has the name, because IndexOf
                // then gives -1.
                int index = IndexOf(name);
                if (index != -1)
                {
                    layer = m_layerList[index];
                }
                return layer;
            }
        }

        /// <summary>
        /// 返回指定下标的叠加地形图层。
        /// </summary>
        /// <param name="index">指定的图层下标。</param>
        /// <returns>叠加地形图层。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public TerrainLayer this[int index]
        {
            get
            {
                if(m_layerList == null)
                {
                    throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
                }
                // Has no range check of its own; an out-of-range index throws
                // ArgumentOutOfRangeException from the List.
                return m_layerList[index];
            }
        }

        #region 公共方法

        /// <summary>
        /// 移除指定名称的地形图层。
        /// </summary>
        /// <param name="name">指定的地形图层名称。</param>
        /// <returns>是否移除成功。</returns>        
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool Remove(string name)
        {
            bool result;
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            int index = IndexOf(name);
            // A name that is not in the collection counts as success: result stays true and
            // nothing is removed.
            result = true;
            if(index >= 0)
            {
                result = Remove(index);
            }
            return result;
        }

        /// <summary>
        /// 指定的地形图层是否已经存在于地形图层集合中。
        /// </summary>
        /// <param name="name">指定的地形图层名称。</param>
        /// <returns>存在则返回true，否则返回false。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool Contains(string name)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            // Any index other than -1 means a layer with that name exists.
            return (IndexOf(name) != -1 ? true : false);
        }

        /// <summary>
        /// 移动图层到地形图层的顶端。
        /// </summary>
        /// <param name="index">需要移动的图层的下标。</param>
        /// <returns>是否移动成功。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool MoveToTop(int index)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // Index 0 is already the top, so this returns true without calling MoveTo.
            if(index != 0)
            {
                result = MoveTo(index, 0);
            }
            return result;
        }

        /// <summary>
        /// 移动图层到地形图层的底端。
        /// </summary>
        /// <param name="index">需要移动的图层的下标。</param>
        /// <returns>是否移动成功。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool MoveToBottom(int index)
        {

            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            // Count - 1 is the bottom; e.g. with 4 layers, MoveToBottom(1) calls MoveTo(1, 3),
            // while MoveToBottom(3) returns true at once.
            if(index != Count - 1)
            {
                result = MoveTo(index, Count - 1);
            }
            return result;
        }

        /// <summary>
        /// 上移图层一位。
        /// </summary>
        /// <param name="index">需要移动的图层的下标。</param>
        /// <returns>是否移动成功。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool MoveUp(int index)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            if(index != 0)
            {
                // The top is index 0, so moving up lowers the index; e.g. MoveUp(2) calls
                // MoveTo(2, 1).
                result = MoveTo(index, index - 1);
            }
            return result;
        }

        /// <summary>
        /// 下移图层一位。
        /// </summary>
        /// <param name="index">需要移动的图层的下标。</param>
        /// <returns>是否移动成功。</returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        public bool MoveDown(int index)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            bool result = true;
            if(index != Count - 1)
            {
                // e.g. with 4 layers, MoveDown(1) calls MoveTo(1, 2), and MoveDown(3) returns true
                // without moving anything.
                result = MoveTo(index, index + 1);
            }
            return result;
        }

        #endregion

        #region IEnumerable 成员

        public virtual IEnumerator GetEnumerator()
        {
            // The enumerator reads the collection live through its indexer and Count, so it does
            // not detect changes made during enumeration.
            return new TerrainLayersEnumerator(this);
        }

        internal class TerrainLayersEnumerator : IEnumerator
        {
            private int m_current;
            private TerrainLayers m_lys;

            public TerrainLayersEnumerator(TerrainLayers layers)
            {
                // Starts one place before the first layer, so the first MoveNext lands on index 0.
                this.m_current = -1;
                this.m_lys = layers;
            }     

            public virtual bool MoveNext()
            {
                this.m_current++;
                // Count is read again on every step.
                return this.m_current < this.m_lys.Count;
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Reading Current before MoveNext, or after the last layer, throws from the
                    // indexer, because -1 and Count are out of range.
                    return this.m_lys[this.m_current];
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 叠加在地表上的地形图层。
    /// </summary>
    public partial class TerrainLayer
    {
        /// <summary>
        /// Null after ClearHandle.
        /// </summary>
        private unsafe UGC.UGTerrainAccessor* m_pTerrainAccessor;
        /// <summary>
        /// The collection that IsVisible's setter notifies.
        /// </summary>
        private TerrainLayers m_terrainLayers;

       
        internal unsafe TerrainLayer(TerrainLayers terrainLayers, UGC.UGTerrainAccessor* pTerrainAccessor)
        {
            m_pTerrainAccessor = pTerrainAccessor;
            m_terrainLayers = terrainLayers;
        }

        internal unsafe UGC.UGTerrainAccessor* ugcHandle
        {
            get
            {
                return m_pTerrainAccessor;
            }
        }

        /// <summary>
        /// Sets both references to null; after this, IsVisible throws ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pTerrainAccessor = null;
            m_terrainLayers = null;
        }

        /// <summary>
        /// 判断该图层是否可见（bool型），默认为可见。
        /// </summary>
        ///<exception cref="System.ObjectDisposedException"></exception>
        public unsafe bool IsVisible
        {
             [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGTerrainAccessor* pTerrainAccessor = this.m_pTerrainAccessor;
                if (pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero native value counts as visible.
                return 0 == ModuleRE.GetTerrainAccessorVisible(pTerrainAccessor) ? false : true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGTerrainAccessor* pTerrainAccessor = this.m_pTerrainAccessor;
                if (pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                // Writes the native flag first, then calls TerrainLayerChanged, then raises the
                // event, so handlers already see the new state. The event fires even when the
                // value has not changed.
                ModuleRE.SetTerrainAccessorVisible(pTerrainAccessor, value ? (byte)1 : (byte)0);
                this.m_terrainLayers.TerrainLayerChanged();

                TerrainLayerVisibleChangedEventArgs args = new TerrainLayerVisibleChangedEventArgs(this, value);
                this.m_terrainLayers.OnTerrainLayerVisibleChanged(args);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public partial class TerrainLayers
    {
        /// <summary>
        /// The list starts empty even if the native scene already holds terrain layers; Reset
        /// rebuilds it from the scene.
        /// </summary>
        internal TerrainLayers(Scene scene)
        {
            m_scene = scene;
            m_layerList = new List<TerrainLayer>();
        }

        /// <summary>
        /// 叠加地形图层的个数。
        /// </summary>
        public int Count
        {
            get
            {
                // A null m_layerList marks the collection as released.
                if (m_layerList == null)
                {
                    throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
                }
                return m_layerList.Count;
            }
        }

        /// <summary>
        /// 返回指定名称的叠加地形图层的索引，找不到时返回 -1。
        /// </summary>
        public int IndexOf(string name)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            // Names match ordinally and case-insensitively, unlike Routes.IndexOf; the first match
            // wins.
            return m_layerList.FindIndex(layer => string.Equals(layer.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 移除指定索引的地形图层；索引越界时返回 false。
        /// </summary>
        public unsafe bool Remove(int index)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            // An out-of-range index gives false rather than an exception.
            if (index < 0 || index >= m_layerList.Count)
            {
                return false;
            }
            // The layer and its name are taken before RemoveTerrainLayer, while the accessor still
            // backs Name. The event passes this copy of the name.
            TerrainLayer layer = m_layerList[index];
            string name = layer.Name;
            // The native list changes first, then the wrapper list at the same index, so the two
            // stay aligned by position.
            UGCOMAPI.RemoveTerrainLayer(m_scene.ugcHandle, index);
            m_layerList.RemoveAt(index);
            // Handlers run before ClearHandle, and the scene is told to redraw last.
            if (Removed != null)
            {
                Removed(this, new TerrainLayerRemovedEventArgs(layer, name, index));
            }
            layer.ClearHandle();
            TerrainLayerChanged();
            return true;
        }

        /// <summary>
        /// 将地形图层从一个位置移到另一个位置；索引越界时返回 false。
        /// </summary>
        public unsafe bool MoveTo(int srcIndex, int tgtIndex)
        {
            if (m_layerList == null)
            {
                throw new ObjectDisposedException("TerrainLayers", RS.GetString(RS.HasDisposed));
            }
            // Both indexes must lie within range, otherwise the method returns false.
            if (srcIndex < 0 || srcIndex >= m_layerList.Count || tgtIndex < 0 || tgtIndex >= m_layerList.Count)
            {
                return false;
            }
            // Moving a layer to its own index returns true without a native call or a redraw.
            if (srcIndex != tgtIndex)
            {
                UGCOMAPI.MoveTerrainLayer(m_scene.ugcHandle, srcIndex, tgtIndex);
                // RemoveAt then Insert at tgtIndex: with A, B, C, MoveTo(0, 2) removes A to give
                // B, C, then inserts it at 2 to give B, C, A.
                TerrainLayer layer = m_layerList[srcIndex];
                m_layerList.RemoveAt(srcIndex);
                m_layerList.Insert(tgtIndex, layer);
                TerrainLayerChanged();
            }
            return true;
        }

        /// <summary>
        /// Tells the scene its terrain changed so it is drawn again.
        /// </summary>
        internal unsafe void TerrainLayerChanged()
        {
            // Without a scene this does nothing.
            if (m_scene != null)
            {
                UGCOMAPI.TerrainLayersChanged(m_scene.ugcHandle);
            }
        }

        /// <summary>
        /// Rebuilds the wrappers from the terrain layers the native scene holds, as after opening
        /// or closing a scene, and raises TerrainLayersCleared for the old ones.
        /// </summary>
        internal unsafe void Reset()
        {
            // Once released, Reset does nothing.
            if (m_layerList == null)
            {
                return;
            }
            // Old wrappers have their handles cleared before the list is emptied and before
            // TerrainLayersCleared is raised.
            foreach (TerrainLayer layer in m_layerList)
            {
                layer.ClearHandle();
            }
            m_layerList.Clear();
            if (TerrainLayersCleared != null)
            {
                // Handlers see an empty list. Added then fires once per layer, in native order, as
                // the list is rebuilt.
                TerrainLayersCleared(this, EventArgs.Empty);
            }
            int count = UGCOMAPI.GetTerrainLayerCount(m_scene.ugcHandle);
            for (int i = 0; i < count; i++)
            {
                TerrainLayer layer = new TerrainLayer(this, UGCOMAPI.GetTerrainLayerAt(m_scene.ugcHandle, i));
                // Each wrapper is in the list before Added is raised, so Count and indexes already
                // include it.
                m_layerList.Add(layer);
                if (Added != null)
                {
                    Added(this, new TerrainLayerAddedEventArgs(layer));
                }
            }
        }
    }

    public partial class TerrainLayer
    {
        /// <summary>
        /// 图层的名称。
        /// </summary>
        public unsafe string Name
        {
            get
            {
                if (m_pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                return ModuleRE.GetTerrainAccessorName(m_pTerrainAccessor);
            }
        }

        /// <summary>
        /// 图层的标题；修改时引发 TerrainLayerCaptionChanged。
        /// </summary>
        public unsafe string Caption
        {
            get
            {
                if (m_pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                return ModuleRE.GetTerrainAccessorCaption(m_pTerrainAccessor);
            }
            set
            {
                if (m_pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                // The old caption is read before the set so the event can carry both values.
                string oldCaption = Caption;
                ModuleRE.SetTerrainAccessorCaption(m_pTerrainAccessor, value);
                // TerrainLayerCaptionChanged is raised on every set, even when the caption is
                // unchanged.
                m_terrainLayers.OnTerrainLayerCaptionChanged(new TerrainLayerCaptionChangedEventArgs(this, oldCaption, value));
            }
        }

        /// <summary>
        /// 图层数据的名称，如 "Terrain@Datasource"。
        /// </summary>
        public unsafe string DataName
        {
            get
            {
                if (m_pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                return ModuleRE.GetTerrainAccessorDataName(m_pTerrainAccessor);
            }
        }

        /// <summary>
        /// 图层数据的地理范围。
        /// </summary>
        public unsafe Rectangle2D Bounds
        {
            get
            {
                if (m_pTerrainAccessor == null)
                {
                    throw new ObjectDisposedException("TerrainLayer", RS.GetString(RS.HasDisposed));
                }
                double left, bottom, right, top;
                ModuleRE.GetTerrainAccessorBounds(m_pTerrainAccessor, out left, out bottom, out right, out top);
                // The arguments are left, bottom, right, top, the order Rectangle2D takes them in.
                return new Rectangle2D(left, bottom, right, top);
            }
        }

        /// <summary>
        /// 图层的数据集：场景工作空间中按数据名称找到的数据集，找不到时为 null。
        /// </summary>
        public Dataset Dataset
        {
            get
            {
                // With no scene, FindDataset gets a null workspace. DataName is read even then, so
                // a released layer still throws ObjectDisposedException here.
                return Layer3D.FindDataset(m_terrainLayers.m_scene == null ? null : m_terrainLayers.m_scene.Workspace, DataName);
            }
        }
    }
}

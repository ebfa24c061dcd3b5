/*
 * Part of the Scene class that opens, closes and queries a 3D scene held as a native UGScene3D
 * pointer. Each method first treats a null m_pUGScene as a released scene and throws
 * ObjectDisposedException. Open looks a name up in the workspace, fetches that scene's XML and
 * hands it to FromXML, which reloads the layer wrappers. Close empties the native scene and resets
 * the same wrappers. FindSelection walks the current layer collections, and
 * ComputeSphericalDistance turns two longitude and latitude points into metres through the native
 * central-angle routine.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using SuperMap.Data;
using SuperMap.UI;


namespace SuperMap.Realspace
{
    /// <summary>
    /// <para type="description">三维场景对象。</para>
    /// </summary> 
    public partial class Scene : IDisposable
    {
        #region ctor && dtor

        /// <summary>
        /// <para type="description">构造三维场景。</para>
        /// </summary>
        public Scene(Workspace workspace) : this()
        {
            // Runs after the parameterless constructor has created and bound a new native scene.
            // The workspace is only stored here, but Open needs it to be non-null.
            Workspace = workspace;
        }

        /// <summary>
        /// <para type="description">构造三维场景。</para>
        /// </summary>
        public Scene()
        {
            // Creates a fresh native scene that this wrapper owns, so Dispose is allowed to delete
            // it.
            Initialize();
        }

        #endregion

        #region public
        /// <summary>
        /// <para type="description">检索满足指定条件的三维对象，通过模型组件、图层返回。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="hasObjectSelected">仅在有对象选中时返回是否返回选中集。</param>
        /// <returns>若找到符合条件的三维对象选中集则返回其集合，否则返回长度为 0 的该对象集合。</returns>
        public unsafe Selection3D[] FindSelection([MarshalAs(UnmanagedType.U1)] bool hasObjectSelected)
        {
            // The pointer becomes null only when ClearHandle runs during release, so this test is
            // how the method detects a disposed scene.
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // The list is sized by the number of top-level layers. Each of them may contribute
            // several data layers, so the list can grow past that capacity.
            int layer3DCount = m_layer3Ds.Count;
            List<Selection3D> selections = new List<Selection3D>(layer3DCount);
            // With true, only selections holding at least one object are returned. With false,
            // every non-null selection is returned, empty ones included. If no layer qualifies,
            // the result is an empty array, never null.
            if (hasObjectSelected)
            {
                for (int i = 0; i < layer3DCount; i++)
                {
                    // GetDataLayers expands each entry of the layer collection into the data
                    // layers whose Selection is read below.
                    List<Layer3D> layers = m_layer3Ds[i].GetDataLayers();

                    for (int j = 0; j < layers.Count; j++)
                    {
                        Selection3D selection = layers[j].Selection;
                        if (selection != null && selection.Count > 0)
                        {
                            selections.Add(selection);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < layer3DCount; i++)
                {
                    List<Layer3D> layers = m_layer3Ds[i].GetDataLayers();

                    for (int j = 0; j < layers.Count; j++)
                    {
                        Selection3D selection = layers[j].Selection;
                        if (selection != null)
                        {
                            selections.Add(selection);
                        }
                    }
                }
            }

            return selections.ToArray();
        }

        /// <summary>
        /// <para type="method">打开工作空间中的场景。</para>
        /// </summary> 
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="sceneName">要打开的场景名称。</param>
        /// <returns>成功打开返回 true ,否则返回 false 。</returns> 
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Open(string sceneName)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // The licence check comes after the disposal check and before the argument checks, so
            // an unlicensed caller gets LicenseException even when the name is bad.
            VerifyLicense();
            
            if (m_workspace == null)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.Workspace_Must_Exist));
            }

            // Null throws ArgumentNullException. A name of only spaces, such as "  ", is trimmed
            // first and so is rejected like an empty one.
            if (sceneName == null)
            {
                throw new System.ArgumentNullException("sceneName", RS.GetString(RS.ArgumentIsNull));
            }
            else if (sceneName.Trim().Length == 0)
            {
                throw new System.ArgumentException(RS.GetString(RS.StringIsEmpty), "sceneName");
            }

            // A name the workspace does not list throws ArgumentException; Open does not return
            // false for it.
            int index = m_workspace.Scenes.IndexOf(sceneName);
            if (index == -1)
            {
                throw new System.ArgumentException(RS.GetString(RS.SpecifiedNameNotExist), "sceneName");
            }

            // From here on, the code uses the name stored at the found index in place of the
            // caller's string.
            sceneName = m_workspace.Scenes[index];

            bool succeed = false;

            string sceneXml = m_workspace.Scenes.GetSceneXML(sceneName);
            // FromXML rebuilds the layers, terrain, sliders and splitters and raises Opened only
            // when the native load succeeds. Its result becomes the return value of Open.
            succeed = FromXML(sceneXml);

            // The call on the scene control's handle runs whether or not the load succeeded. It is
            // skipped for scenes that were not built for a scene control.
            if (m_sceneControl != null && m_sceneControl.ugcHandle != null)
            {
                UGCOMAPI.cqoi(m_sceneControl.ugcHandle);
            }

            return succeed;
        }

        /// <summary>
        /// <para type="method">关闭当前三维场景。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe void Close()
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // The native scene is emptied but kept, so this wrapper stays usable and can be opened
            // again.
            UGCOMAPI.CloseScene(m_pUGScene);

            UGCOMAPI.RefreshScene(m_pUGScene, UGC.DrawMode.m_Default);
            // The name is reset to a fixed placeholder. The layer and terrain wrappers are then
            // reset so that they match the emptied scene.
            this.Name = "UntitledScene";
            
            m_layer3Ds.Reset();
            m_terrainLayers.Reset();

            this.Refresh();

            EventArgs eventArgs = new EventArgs();

            // Closed is raised here directly, with a new EventArgs, after the refresh.
            if (Closed != null)
            {
                Closed(this, eventArgs);
            }
        }

        /// <summary>
        /// <para type="method">计算球面上两点之间的距离。</para>
        /// </summary>
        /// <param name="point1">球面上经纬度点。</param>
        /// <param name="point2">球面上经纬度点。</param>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <returns>返回球面上两点间的距离，单位为“米(m)”。</returns>
        public unsafe double ComputeSphericalDistance(Point2D point1, Point2D point2)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            double longitude1 = point1.X;
            double latitude1 = point1.Y;
            double longitude2 = point2.X;
            double latitude2 = point2.Y;

            // Longitudes are wrapped into 0 to 360 by whole turns, so -190 becomes 170 and 725
            // becomes 5. Latitudes are passed through unchanged.
            while (longitude1 < 0.0)
            {
                longitude1 += 360.0;
            }
            if (longitude1 > 360.0)
            {
                while (longitude1 > 360.0)
                {
                    longitude1 -= 360.0;
                }
            }

            while (longitude2 < 0.0)
            {
                longitude2 += 360.0;
            }
            if (longitude2 > 360.0)
            {
                while (longitude2 > 360.0)
                {
                    longitude2 -= 360.0;
                }
            }

            // The degree values are converted before the native call, so the inputs to CentralAngle are in
            // the native unit rather than degrees.
            double dRadLongitude1 = UGCOMAPI.DegreesToRadians(longitude1);
            double dRadLatitude1 = UGCOMAPI.DegreesToRadians(latitude1);
            double dRadLongitude2 = UGCOMAPI.DegreesToRadians(longitude2);
            double dRadLatitude2 = UGCOMAPI.DegreesToRadians(latitude2);

            // The value from CentralAngle is multiplied by 6378137.0 to give metres. A central
            // angle of π/2, such as two equator points 90 degrees apart, gives about 10,018,754 m.
            return UGCOMAPI.CentralAngle(dRadLongitude1, dRadLatitude1, dRadLongitude2, dRadLatitude2) * 6378137.0;
        }

        #endregion
    }
	}

using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public partial class Scene
    {
        /// <summary>
        /// <para type="method">将相机飞行到指定的相机位置；飞行完成时引发 Flown 事件。</para>
        /// </summary>
        /// <param name="camera">目标相机。</param>
        /// <param name="isDirectly">是否直接到达，不经过飞行过程。</param>
        public unsafe void Fly(Camera camera, [MarshalAs(UnmanagedType.U1)] bool isDirectly)
        {
            // Every member checks for a released scene pointer first and throws
            // ObjectDisposedException rather than calling the engine with null.
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            // The engine takes six doubles in this order: longitude, latitude, altitude, heading,
            // tilt, then the altitude mode's enum number. The buffer lives only until this method
            // returns.
            double* values = stackalloc double[6] { camera.Longitude, camera.Latitude, camera.Altitude, camera.Heading, camera.Tilt, (int)camera.AltitudeMode };
            // The flag goes as a byte: 1 jumps straight to the camera, 0 flies there.
            UGCOMAPI.FlyToCamera(m_pUGScene, values, isDirectly ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// <para type="method">用指定的轨迹带符号、风格和资源绘制一条线，作为符号预览。</para>
        /// </summary>
        public unsafe void Render(GeoLine line, SymbolRibbonTrail symbol, GeoStyle3D style, Resources resources)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            // Ribbon trail symbols go through RenderRibbonTrail rather than RenderSymbol, hence
            // this separate overload.
            if (line == null || symbol == null || style == null || resources == null)
            {
                // The first null argument, in parameter order, is the one named in the exception.
                throw new ArgumentNullException(line == null ? "line" : symbol == null ? "symbol" : style == null ? "style" : "resources", RS.GetString(RS.ArgumentIsNull));
            }
            UGCOMAPI.RenderRibbonTrail(m_pUGScene, line.ugcHandle, symbol.ugcHandle, style.ugcHandle, resources.ugcHandle);
        }

        /// <summary>
        /// <para type="method">用指定的符号、风格和资源绘制一个几何对象（线、面或点），作为符号预览。</para>
        /// </summary>
        public unsafe void Render(Geometry geometry, Symbol symbol, GeoStyle3D style, Resources resources)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            if (geometry == null || symbol == null || style == null || resources == null)
            {
                // As in the ribbon trail overload, the first null argument in parameter order is
                // named.
                throw new ArgumentNullException(geometry == null ? "geometry" : symbol == null ? "symbol" : style == null ? "style" : "resources", RS.GetString(RS.ArgumentIsNull));
            }
            UGCOMAPI.RenderSymbol(m_pUGScene, geometry.ugcHandle, symbol.ugcHandle, style.ugcHandle, resources.ugcHandle);
        }

        /// <summary>
        /// <para type="method">调整相机，使指定的地理范围全部可见。</para>
        /// </summary>
        /// <param name="bounds">要显示的范围。</param>
        public unsafe void EnsureVisible(Rectangle2D bounds)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            // The edges are passed as left, bottom, right, top.
            UGCOMAPI.EnsureVisible(m_pUGScene, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);
        }

        /// <summary>
        /// <para type="property">是否显示授权标识。</para>
        /// </summary>
        public unsafe bool ShowPermissionLogo
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // The engine reports the flag as a byte; any nonzero value means shown.
                return UGCOMAPI.IsPermissionLogoShown(m_pUGScene) != 0;
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                UGCOMAPI.SetPermissionLogoShown(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }
    }
}

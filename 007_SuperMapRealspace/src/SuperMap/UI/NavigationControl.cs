/*
 * Exposes the navigation control of a SceneControl by forwarding each property to the scene
 * control it was created with. The object only keeps that reference; all state lives in
 * SceneControl, reached through its navigation-control get and set methods. Once
 * DestroyNavigationControl clears the reference, every property throws ObjectDisposedException, so
 * an instance must not be used after that call.
 */
#region
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
#endregion
namespace SuperMap.UI
{
    /// <summary>
    /// 【官方类说明】
    /// 导航驾驶器，SceneControl 控件使用的辅助类。
    /// </summary>
    /// <remarks>
    /// <para>
    /// NavigationControl 是 SceneControl 控件的成员，且由控件引擎自动创建并维护，
    /// 用户不能通过 new 创建。
    /// </para>
    /// <para>
    /// NavigationControl 的主要作用是设置导航驾驶器的显示与非显示。
    /// </para>
    /// <para>
    /// 导航驾驶器是帮助用户在三维场景中进行漫游和操作的工具条。
    /// </para>
    /// </remarks>
    /// <seealso cref="SuperMap.UI.SceneControl"/>
    public class NavigationControl
    {
        #region Fields
        private SceneControl m_sceneControl = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Internal, so only code in this assembly creates it; the scene control passed in serves
        /// every later call.
        /// </summary>
        internal NavigationControl(SceneControl sceneControl)
        {
            m_sceneControl = sceneControl;
        }

        internal void DestroyNavigationControl()
        {
            // Only the reference is cleared; nothing is called on the scene control here.
            m_sceneControl = null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// 导航驾驶器在屏幕上的位置。
        /// </summary>
        private Point Location
        {
            // Private, so the on-screen location can only be read or set from inside this class.
            get
            {
                if (m_sceneControl == null)
                {
                    throw new ObjectDisposedException("NavigationControl", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    return m_sceneControl.GetNavigationControlLocation();
                }
            }
            set
            {
                if (m_sceneControl == null)
                {
                    throw new ObjectDisposedException("NavigationControl", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    m_sceneControl.SetNavigationControlLocation(value);
                }
            }
        }

        /// <summary>
        /// 【官方属性说明】
        /// 获取或设置导航驾驶器的显示与否的属性。
        /// </summary>
        /// <value>
        /// bool 类型的值,显示设置为 true,隐藏设置为 false
        /// </value>
        public bool IsVisible
        {
            // U1 marshals the bool as one byte, for the return value here and for the setter's
            // parameter.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_sceneControl == null)
                {
                    throw new ObjectDisposedException("NavigationControl", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    return m_sceneControl.GetNavigationControlVisible();
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_sceneControl == null)
                {
                    throw new ObjectDisposedException("NavigationControl", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // The value is passed straight to the scene control; nothing is cached here,
                    // so the getter always asks the scene control.
                    m_sceneControl.SetNavigationControlVisible(value);
                }
            }
        }
        #endregion

    }
}

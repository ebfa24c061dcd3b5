/*
 * Adds the Scene class's display settings and helper methods, nearly all of which forward to the
 * native UGScene3D through UGCOMAPI. A typical member checks m_pUGScene for null first and throws
 * ObjectDisposedException, then converts managed values for the native call. Booleans become the
 * bytes 1 or 0, and enums go through SpaceConvertor in both directions. Some settings return
 * wrappers made once in Initialize in place of native calls. The file also holds static
 * conversions between degrees and scene coordinates, height queries that scale their inputs
 * according to SpaceConvertor.ugWorkSpaceTye, name lookups in the slider and splitter maps filled
 * on open, and device settings gated by the 3D effect licence.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Realspace
{
    /// <summary>
    /// <para type="description">三维场景对象。</para>
    /// </summary> 
    public partial class Scene
    {
        #region 公共属性
        #region public properties

        /// <summary>
        /// <para type="property">是否使用双眼模式。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p>如果该属性为真，则将场景以与场景对象绑定的场景控件窗口大小作为投影屏幕进行图像渲染，将生成左右两路图像，一路图像进入左眼，另一路图像进入右眼，两路图像叠加成立体影像。</p> 
        /// </body>]]>
        /// </format>
        /// </para> 
        /// <para type="example">
        /// 该示例使用双眼模式，显示一幅场景图像。
        /// <code>
        /// <![CDATA[	
        /// [Visual Basic]
        /// Private Sub Form2_Load(ByVal sender As System.Object, ByVal e As System.EventArgs) Handles Me.Load
        ///    scene1.IsStereoEnabled = True
        ///    scene1.StereoMode = SuperMap.Realspace.StereoMode.RightLeft
        ///    scene1.StereoEyeAngle = 2
        /// End Sub
        /// 
        /// [C#]
        /// private void Form2_Load_1(object sender, System.EventArgs e)
        /// {
        ///    scene1.IsStereoEnabled = true;
        ///    scene1.StereoMode = SuperMap.Realspace.StereoMode.RightLeft;
        ///    scene1.StereoEyeAngle = 2;
        /// }
        ///
        /// [C++]
        /// void Form2_Load(System::Object* sender, System::EventArgs* e)
        /// {
        ///    scene1->IsStereoEnabled = true;
        ///    scene1->StereoMode = SuperMap::Realspace::StereoMode::RightLeft;
        ///    scene1->StereoEyeAngle = 2;
        /// }
        /// 
        /// ]]>
        /// </code>
        /// </para> 
        /// </summary>
        public unsafe bool IsStereoEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // A null pointer is the released state set by ClearHandle. The same test opens
                // most members in this file.
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The native flag is byte-sized, and any nonzero value reads as true.
                return (UGCOMAPI.GetIsStereoEnabled(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // True is sent as 1 and false as 0. The other boolean setters here that reach
                // native code use the same mapping.
                UGCOMAPI.SetIsStereoEnabled(m_pUGScene, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// <para type="property">立体显示模式。</para>
        /// </summary>
        public unsafe StereoMode StereoMode
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.StereoMode type = UGCOMAPI.GetStereoMode(m_pUGScene);
                // SpaceConvertor maps the native StereoMode enum to the managed one, and the
                // setter uses the reverse mapping.
                return SpaceConvertor.ToStereoMode(type);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The setter does not test the mode against IsStereoModeSupported before handing
                // it over.
                UGCOMAPI.SetStereoMode(m_pUGScene, SpaceConvertor.ToUGStereoMode(value));
            }
        }

        /// <summary>
        /// <para type="property">双眼模式的眼间距。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body> 
        ///    <p>该属性为双眼模式观察时，定义两眼之间的距离，在地球坐标系统中此距离单位为“米”，在投影系统中则为该投影系统的单位。</p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe double StereoEyeSeparation
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The value is read and written as is, with no range check on this side.
                return UGCOMAPI.GetStereoEyeSeparation(m_pUGScene);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetStereoEyeSeparation(m_pUGScene, value);
            }
        }

        /// <summary>
        /// <para type="property">双眼模式的眼间角。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p>该属性就是双眼模式下，以三维场景中当前视点位置为中心，两眼之间的相对夹角。</p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe double StereoEyeAngle
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return UGCOMAPI.GetStereoEyeAngle(m_pUGScene);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // No range check is made here before the native call.
                UGCOMAPI.SetStereoEyeAngle(m_pUGScene, value);
            }
        }

        /// <summary>
        /// <para type="property">视差显示模式。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        /// <p>该属性在双眼模式下使用，定义视差的计算模式。</p>  
        /// <p>视差（parallax）是人眼观察的重要模式。双眼模式下之所以显示立体影像，一个重要的因素，就是双眼看到的影像之间有一个小差异。这个差异也就是视差。除此之外，人眼还可以通过其他一些模式来辨别近处物体和远处物体，例如凭借比较熟知的视觉经验来辨别距离等。</p>
        /// <p>SuperMap iSpace 双眼模式下提供两种视差的计算模式，视差模式(parallacticMode)属性可以设置为以下两项值之一： STEREOPARALLACTICMODE_VIEWPLANE 以视平面作为视差的计算参照 STEREOPARALLACTICMODE_VIEWPOINT 以视点作为视差的计算参照 在以视平面作为视差计算模式时，场景中的物体大小不会随着距离的改变而发生变化；在以视点作为视差计算模式下时，视点处相同大小的物体，随距离的增加显示面积会越小。</p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe ParallaxMode ParallaxMode
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGC.ParallaxMode ugMode = UGCOMAPI.GetParallaxMode(m_pUGScene);
                // SpaceConvertor converts from the native ParallaxMode enum, and the setter
                // converts back.
                return SpaceConvertor.ToParallaxMode(ugMode);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetParallaxMode(m_pUGScene, SpaceConvertor.ToUGParallaxMode(value));
            }
        }

        /// <summary>
        /// <para type="property">是否以全屏显示三维场景。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        [Obsolete]
        public unsafe bool IsFullScreen
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Although marked obsolete, this property still reads and writes the native
                // full-screen flag.
                return UGCOMAPI.GetIsFullScreen(m_pUGScene) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetIsFullScreen(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// <para type="property">场景所属类型。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p>将三维场景设置为球面类型时，该场景为地球场景，此时三维场景中显示的数据是基于地球坐标；如果设置该属性为Local，则场景为局部场景，此类场景内的数据采用平面坐标。默认为球面类型。</p>  
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe SceneType Type
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The getter reads the type from the object that UGCOMAPI.GetScene returns for
                // this scene. The setter passes m_pUGScene itself, with a third argument of 0.
                return SpaceConvertor.ToSceneType(UGCOMAPI.GetSceneType(UGCOMAPI.GetScene(m_pUGScene)));

            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetSceneType(m_pUGScene, SpaceConvertor.ToUGSceneType(value), 0);
            }
        }
        /// <summary>
        /// <para type="property">场景显示的范围。</para>
        /// </summary>
        public SuperMap.Data.Rectangle2D Bounds
        {
            get
            {
                return new Rectangle2D(0.0, 0.0, 0.0, 0.0);
            }
            set
            {
               
            }
        }
        /// <summary>
        /// <para type="property">场景重叠显示设置属性。</para>
        /// </summary>
        public unsafe SceneOverlapDisplayedOptions OverlapDisplayedOptions
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    // Returns the wrapper built in Initialize.
                    return m_overlapDisplayedOptions;
                }
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                
                // A null value throws ArgumentNullException, and a value whose native handle is
                // null is treated as disposed.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value");
                }
                if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                // The value's native handle is given to the scene. The field
                // m_overlapDisplayedOptions is left as it is, so the getter still returns the
                // wrapper made in Initialize.
                UGCOMAPI.SetOverlapDisplayedOptions(m_pUGScene, value.ugcHandle);
            }
        }
        /// <summary>
        /// <para type="property">场景的坐标系统。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe PrjCoordSys PrjCoordSys
        {
           set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Set-only; the value's native handle is given to the scene.
                UGCOMAPI.SetPrjCoordSys(m_pUGScene, value.ugcHandle);
            }
        }

        /// <summary>
        /// <para type="property">多视口模式。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>  
        ///    <p>三维场景中多窗口对比模式可以在同一个场景控件中以多个窗口的形式显示多个（最多四个）三维场景。 MuiltiViewportMode设置或获取场景中多视口显示模式。 </p>
        /// </body>]]>
        /// </format>
        /// </para> 
        /// </summary>
        public unsafe MultiViewportMode MultiViewportMode
        {
            get
            {

                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Enum conversion goes through SpaceConvertor in both directions, as for the
                // stereo and parallax modes.
                return SpaceConvertor.ToMultiViewportMode(UGCOMAPI.GetMultiViewportMode(m_pUGScene));
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetMultiViewportMode(m_pUGScene, SpaceConvertor.ToUGMultiViewportMode(value));
            }
        }

        /// <summary>
        /// <para type="property">设置或获取影像图层多线程加载的层数。</para>
        /// </summary>
        public unsafe uint ImageLayerMultiLevel
        {
            get
            {
                return UGCOMAPI.GetImageLayerMultiLevel(m_pUGScene);
            }
            set
            {
                // The uint is cast to int. In the default unchecked context a value above
                // int.MaxValue wraps, so 3000000000 arrives as -1294967296.
                UGCOMAPI.SetImageLayerMultiLevel(m_pUGScene, (int)value);
            }
        }
        /// <summary>
        /// <para type="property">获取或者设置是否接收阴影。</para> 
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p> 可以设置是否接收阴影进行细调。默认为不接收。该属性是获取或者设置三维场景是否接收阴影。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe bool IsReceiveShadow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The wrapper keeps no copy of this flag, so each read returns whatever the native
                // scene currently holds.
                return (UGCOMAPI.GetIsReceiveShadow(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetIsReceiveShadow(m_pUGScene, (byte)(value ? 1 : 0));
            }
        }
        /// <summary>
        /// <para type="property">获取或者设置阴影明暗度。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body> 
        ///    <p>该属性设置了场景中阴影的明暗度。</p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe float ShadowDarkness
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Each read comes from the native scene; nothing is cached in the wrapper.
                return UGCOMAPI.GetShadowDarkness(m_pUGScene);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The float is forwarded unchanged, and no range is enforced on this side.
                UGCOMAPI.SetShadowDarkness(m_pUGScene, value);
            }
        }

        /// <summary>
        /// <para type="property">透明优化显示。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>  
        ///    <p>该属性设置是否在场景渲染中开启透明优化的效果。在场景控件中显示复杂厚重的模型时，很可能会出现模型之间的穿插、模型和其它场景要素之间的穿插等问题，感觉不真实，这是因为场景在拉近和拉远的时候，深度值会渐渐失去精度，从而会导致在 Z 轴上有相对位置关系的对象在显示时会有穿插的情况出现。使用场景深度精度优化选项可以在一定程度上解决这个问题。 </p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe bool TransparencyOptimization
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Nonzero from the native scene reads as true.
                return (UGCOMAPI.GetTransparencyOptimization(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetTransparencyOptimization(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// <para type="property">设置或者获取场景的深度优化选项显示。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p> 该属性设置是否在场景渲染中开启深度优化的效果。在场景控件中显示复杂厚重的模型时，很可能会出现模型之间的穿插、模型和其它场景要素之间的穿插等问题，感觉不真实，这是因为场景在拉近和拉远的时候，深度值会渐渐失去精度，从而会导致在 Z 轴上有相对位置关系的对象在显示时会有穿插的情况出现。使用场景深度精度优化选项可以在一定程度上解决这个问题。 </p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe bool DepthPrecisionOptimization
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Uses the same flag pattern as TransparencyOptimization: nonzero reads as true,
                // and the setter sends 1 or 0.
                return (UGCOMAPI.GetDepthPrecisionOptimization(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetDepthPrecisionOptimization(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// <para type="property">获取场景的泛光显示设置。</para> 
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///     <p> 泛光效果（BloomEffect）是一种 HDR（High Dynamic Range）渲染效果。 HDR 渲染方式主要的改进之处是，它能够使场景细节的表现具有更为广阔的光照强度范围，而不是仅局限在低动态范围系统的细节表现范围（0~100 或 0,255）之内。在 HDR 场景中，高光区域可以达到十分刺眼的亮度， 使得在图像中的对应目标区域会发出强烈的光芒效果，出现泛光的现象。 </p>
        ///     <p>在浏览二维或者三维地图过程中，场景内可能会存在发光区域，例如城市灯光广告牌或者路灯，为了模拟更加真实的光照效果，可以在场景浏览状态下开启泛光显示。泛光效果的最终呈现，需要两个条件“场景中存在发光区域，即色彩数值大于1的区域”和“开启了泛光效果”。 </p>
        ///     <p>泛光效果本身并不会使场景变暗，它只是利用场景中线条较亮的区域进行光波着色。 </p> 
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe BloomSetting BloomEffect
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Read-only. Returns the BloomSetting wrapper that Initialize built from the
                // scene's native bloom setting.
                return m_bloomEffect;
            }
        }

        /// <summary>
        /// <para type="property">场景是否已经改变。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body> 
        ///    <p>该属性用来表示编辑的场景是否已经发生修改。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        internal unsafe bool IsModified
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                else
                {
                    return false;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
            }
        }

        /// <summary>
        /// <para type="property">坐标轴和网格是否可见。</para>
        /// </summary>
        internal unsafe bool IsAxesAndGridVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Visibility is read from and written to the cross object fetched once in
                // Initialize, while the disposal test still looks at the scene pointer.
                return UGCOMAPI.GetAxesAndGridVisible(m_pUGCross) != 0;
                
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                UGCOMAPI.SetAxesAndGridVisible(m_pUGCross, value ? (byte)1 : (byte)0);
            }
        }
        /// <summary>
        /// <para type="property">是否设置为HDR，从而显示HDR效果。</para> <para
        /// type="description">
        /// <format type="html"> <![CDATA[ <body> <p>是否设置为<span outputclass="emphasistext"><b>HDR</b></span>，从而显示HDR效果。
        /// </p> </body> ]]> </format> </para>
        /// </summary>
        public unsafe bool IsHDREnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return (UGCOMAPI.GetIsHDREnabled(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetIsHDREnabled(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }

        #endregion
        #region 过时属性
        /// <summary>
        /// <para type="property">是否为第一人称视图。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        /// 该属性已过时，始终返回 false，设置无效。
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        [System.Obsolete]
        public bool IsFirstPersonView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }
        #endregion

        #endregion

        #region 公共方法
        #region public methods

        /// <summary>
        /// <para type="method">检测场景渲染是否支持相应的立体显示模式。</para>
        /// </summary>
        /// <param name="mode">场景渲染模式。</param>
        /// <returns>场景渲染是否支持相应的立体显示模式，true 表示支持，false 表示不支持。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsStereoModeSupported(StereoMode mode)
        {
            // The result starts as true, and only QuadBuffer asks the native scene. Anaglyphic,
            // the two left-right modes and Autostereoscopic3D return true at once, and any other
            // value also falls through to true. For example, LeftRight gives true with no native
            // call.
            bool supported = true;
            switch (mode)
            {
                case SuperMap.Realspace.StereoMode.Anaglyphic:
                    supported = true;
                    break;
                case SuperMap.Realspace.StereoMode.QuadBuffer:
                    supported = (UGCOMAPI.GetStereoModeSupported(m_pUGScene) !=0);
                    break;
                case SuperMap.Realspace.StereoMode.LeftRight:
                case SuperMap.Realspace.StereoMode.LeftRightInverse:
                case SuperMap.Realspace.StereoMode.Autostereoscopic3D:
                    supported = true;
                    break;
                default:
                    break;
            }
            return supported;
        }
        /// <summary>
        /// <para type="method">三维飞行。</para>  
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        /// <p>该方法已过时，调用后不执行任何操作。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary> 
        /// <param name="targetObject">飞行目标几何对象。</param> 
        /// <param name="flyingMode">飞行模式。</param> 
        [Obsolete]
        public unsafe void Fly(SuperMap.Data.Geometry targetObject, FlyingMode flyingMode)
        {
            return;
        }

        /// <summary>
        /// <para type="method">沿指定的路线飞行。该方法已过时，调用后不执行任何操作。</para>
        /// </summary>
        /// <param name="line">飞行的路线。</param>
        /// <param name="speedRatio">飞行速度比。</param>
        /// <param name="distance">飞行范围。</param> 
        [Obsolete]
        public unsafe void FlyPlay(Geometry line, double speedRatio, double distance)
        {           
            return;
        }
        #endregion

        /// <summary>
        /// <para type="method">将球面坐标转换为场景对应的空间坐标。</para>
        /// </summary> 
        /// <param name="point">球坐标。</param> 
        /// <returns>空间直角坐标。</returns>
        public static SuperMap.Data.Point3D SphericalToPseudoCartesian(SuperMap.Data.Point3D point)
        {
            // Degrees are turned into radians with π/180 and scaled by 6378137.0 for X and Y,
            // while Z passes through unchanged. For example, (1, 0, 100) becomes about (111319.49,
            // 0, 100). Unlike ComputeSphericalDistance, no longitude wrapping is done.
            return new Point3D(point.X * (Math.PI / 180.0) * 6378137.0, point.Y * (Math.PI / 180.0) * 6378137.0, point.Z);
        }
        
        /// <summary>
        /// <para type="method">将场景对应的空间坐标转换为球面坐标。</para>
        /// </summary> 
        /// <param name="point">空间直角坐标。</param> 
        /// <returns>球坐标。</returns>
        public static SuperMap.Data.Point3D PseudoCartesianToSpherical(SuperMap.Data.Point3D point)
        {
            // Reverses SphericalToPseudoCartesian: X and Y are divided by 6378137.0 and converted
            // to degrees, and Z is kept. About (111319.49, 0, 100) therefore returns to (1, 0,
            // 100), up to rounding.
            return new Point3D(point.X / 6378137.0 * (180.0 / Math.PI), point.Y / 6378137.0 * (180.0 / Math.PI), point.Z);
        }

        /// <summary>
        /// <para type="method">获取指定经纬度的高程值。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <pre class="syntax csharp">    public double GetHeight(double longitude, double latitude, bool trackingLayerHeightAvailable)
        /// </pre>
        ///  <body>  
        ///    <p>通过指定的经纬度坐标，获取高程值，以米为单位。该函数有一个参数 trackingLayerHeightAvailable 来指定是否需要将TrackingLayer3D的对象也作为考虑的因素来求取高度。如果指定为 false 则仅考虑三维场景中地形等数据，如果指定为 true 则将TrackingLayer3D也作为考虑的因素。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="longitude">经度。</param>
        /// <param name="latitude">纬度。</param>
        /// <param name="trackingLayerHeightAvailable">指示是否需要将TrackingLayer3D的对象也作为考虑的因素来求取高度。</param>
        /// <returns>指定经纬度的高程值。</returns>
        public unsafe double GetHeight(double longitude, double latitude, [MarshalAs(UnmanagedType.U1)]bool trackingLayerHeightAvailable)
        {
            double coeff = 0.0;

            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            // When SpaceConvertor.ugWorkSpaceTye is 2, the coordinates are passed unchanged.
            // Otherwise 0.017453292519943295, which is π/180, turns degrees into radians, so a
            // longitude of 90 is sent as about 1.5708.
            if (SpaceConvertor.ugWorkSpaceTye == 2)
            {
                coeff = 1.0;
            }
            else
            {
                coeff = 0.017453292519943295;
            }
            // The tracking-layer flag is sent as byte 1 or 0, and the fourth argument is fixed at
            // 1.
            return UGCOMAPI.GetHeight(m_pUGScene, coeff * longitude, coeff * latitude, 1, trackingLayerHeightAvailable == true ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// <para type="method">获取指定经纬度的高程值。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="longitude">经度。</param>
        /// <param name="latitude">纬度。</param>
        /// <returns>指定点位的高程值。</returns>
        public unsafe double GetHeight(double longitude, double latitude)
        {
            double coeff = 0.0;
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            if (SpaceConvertor.ugWorkSpaceTye == 2)
            {
                coeff = 1.0;
            }
            else
            {
                coeff = 0.017453292519943295;
            }
            // The last argument is fixed at 1, so this overload behaves as the three-argument one
            // with trackingLayerHeightAvailable set to true.
            return UGCOMAPI.GetHeight(m_pUGScene, coeff * longitude, coeff * latitude, 1, 1);
        }
        #endregion

        #region internal attrs

        /// <summary>
        /// <para type="property">场景对应的底层场景对象指针。</para> 
        /// </summary>
        internal unsafe UGC.UGScene3D* ugcHandle
        {
            get
            {
                // Returns the raw pointer without a disposal check, so the result is null once
                // ClearHandle has run.
                return this.m_pUGScene;
            }
        }

        #endregion    
        #region other
        internal SceneControl SceneControl
        {
            get
            {
                // Null unless the scene was built by the internal constructor that takes a scene
                // control.
                return m_sceneControl;
            }
        }

        #endregion
        #region 其它方法
        /// <summary>
        /// <para type="property">渲染场景的速度（帧/秒）。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe double FPS
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Read from the native scene on each access.
                return UGCOMAPI.GetFPS(m_pUGScene);
            }
        }

        /// <summary>
        /// <para type="property">与场景关联的定时器对象。</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        public unsafe System.Windows.Forms.Timer Timer
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Returns the timer created in Initialize. After release, ReleaseResources has
                // disposed it, and this getter throws because the scene pointer is null.
                return m_timer;
            }
        }

        /// <summary>
        /// <para type="property">场景是否重叠显示。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p>如果该属性值为 true，则场景中参加重叠显示的图层按重叠显示选项进行显示，否则不进行重叠显示。默认值为 true。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        [DefaultValueAttribute(true)]
        public unsafe bool IsOverlapDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // DefaultValueAttribute only informs designers and serializers. The starting value
                // itself comes from the native scene.
                return (UGCOMAPI.GetIsOverlapDisplayed(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetIsOverlapDisplayed(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// <para type="property">场景浏览状态下是否显示十字指示器。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>  
        ///    <p>在场景浏览状态下显示十字光标。如果该属性值为 true，则场景中显示十字光标，否则场景中不显示十字光标。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe bool IsCrossVisible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // The flag lives on the object that UGCOMAPI.cqtk returns for this scene, not on
                // the scene itself. The setter goes through the same call.
                return UGCOMAPI.GetVisible(UGCOMAPI.cqtk(m_pUGScene)) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetVisible(UGCOMAPI.cqtk(m_pUGScene), value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// <para type="property">是否动态投影。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body> 
        ///    <p>在球面场景中，是否动态投影，如果设置为 true，则视点和场景高度有密切关系，随着场景高度变化而动态变化视点位置，否则将给定值设定为视点。该属性的设置对局部场景不起作用，因为局部场景不存在动态投影视点的说法。  </p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe bool IsDynamicProjection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return (UGCOMAPI.GetIsDynamicProjection(m_pUGScene) != 0);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                UGCOMAPI.SetIsDynamicProjection(m_pUGScene, value ? (byte)1 : (byte)0);
            }
        }

        /// <summary>
        /// <para type="property">场景飞出球心的高度距离。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>此属性的单位为“米(m)”，不能小于 0。 </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        public unsafe double FogVisibleAltitude
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                return UGCOMAPI.GetFogVisibleAltitude(m_pUGScene);
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                else if (value < 0)
                {
                    throw new System.ArgumentException(RS.GetString(RS.CannotLessZero), "value");
                }

                UGCOMAPI.SetFogVisibleAltitude(m_pUGScene, value);
            }
        }
        /// <summary>
        /// <para type="property">场景中的雾化效果。</para>
        /// <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <body>
        ///    <p>为了渲染场景气氛，可以在场景浏览状态下显示雾化效果。</p>
        /// </body>]]>
        /// </format>
        /// </para>
        /// </summary>
        public unsafe Fog Fog
        {
            get
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }

                // Returns the Fog wrapper made in Initialize.
                return m_fog;
            }
            set
            {
                if (m_pUGScene == null)
                {
                    throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
                }
                // Null throws ArgumentNullException, and a value with a null native handle counts
                // as disposed.
                if (value == null)
                {
                    throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                else if (value.ugcHandle == null)
                {
                    throw new System.ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                // The field is not reassigned; the existing wrapper is Reset from the value. A Fog
                // obtained earlier from the getter is therefore still the object this getter
                // returns.
                m_fog.Reset(value);
            }
        }
        #endregion

        #region 公用方法

        /// <summary>
        /// <para type="method">指定的可滑动条对象。</para> <para type="description">
        /// <format type="html">
        /// <![CDATA[
        /// <pre class="syntax csharp">    public <see cref="SuperMap.Realspace.Slider" /> GetSlider(string name)
        /// </pre>
        /// <body>
        /// <p>用户可以使用该方法，通过输入名称来获取指定的可滑动条对象。该滑动条对象已经预先组织在场景里面了。 </p>
        /// </body>]]></format> </para>
        /// </summary>
        ///<exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        /// <param name="name">滑动条对象的名称。</param>
        /// <returns>滑动条对象<see cref="SuperMap.Realspace.Slider" /></returns>
        public unsafe Slider GetSlider(string name)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            // Lookups use the map filled by the last successful FromXML, so before any scene has
            // been opened the map is empty and null is returned. A null name makes ContainsKey
            // throw ArgumentNullException.
            if (m_dicSliders == null)
            {
                return null;
            }

            if (m_dicSliders.ContainsKey(name))
            {
                return m_dicSliders[name];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// <para type="method">指定的比较框对象。</para> 
        /// </summary>
        /// <exception cref="System.ObjectDisposedException" savepos="P185">访问已经释放资源的场景对象。</exception>
        /// <param name="name">比较框对象的名称。</param>    
        /// <returns>比较框对象<see cref="SuperMap.Realspace.Splitter" />。</returns>
        public unsafe Splitter GetSplitter(string name)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }
            if (m_dicSplitters == null)
            {
                return null;
            }

            // Follows the same rules as GetSlider: an absent name gives null, and a null name
            // throws from ContainsKey.
            if (m_dicSplitters.ContainsKey(name))
            {
                return m_dicSplitters[name];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// <para type="method">设置HTC头盔的移动速度</para> 
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="mMoveSpeed">移动速度。</param>
        public unsafe void SetHTCMoveSpeed(double mMoveSpeed)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // Forwarded without a range check.
            UGCOMAPI.SetHTCMoveSpeed(m_pUGScene, mMoveSpeed);
        }

        /// <summary>
        /// <para type="method">激活HTC控制器（HandController）的振动反馈</para>
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="durationSec">振动持续时间（秒）</param>
        /// <param name="pulseAmplitude">振动震幅</param> 
        public unsafe void HTCControllerHapticPulse(double durationSec, uint pulseAmplitude)
        {
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // The amplitude is cut to 16 bits by the cast, which keeps the value modulo 65536, so
            // 70000 becomes 4464.
            UGCOMAPI.HTCControllerHapticPulse(m_pUGScene, durationSec, (ushort)pulseAmplitude);
        }

        /// <summary>
        /// <para type="method">指定裸眼3D观看的窗口分辨率</para>  
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">访问已经释放资源的场景对象。</exception>
        /// <param name="resolutionWidth">分辨率宽度</param>
        /// <param name="resolutionHeight">分辨率高度</param> 
        public unsafe void SetAutostereoscopic3DResolution(uint resolutionWidth, uint resolutionHeight)
        {
            // The local verify is always true, so the test below only requires stereo to be
            // enabled.
            bool verify = true;
            if (m_pUGScene == null)
            {
                throw new System.ObjectDisposedException("Scene", RS.GetString(RS.HasDisposed));
            }

            // Repeats the effect licence check of VerifyEffectLicense inline. A nonzero result
            // writes 0 through Module1.bamc, and execution continues.
            if (new SuperMap.Data.License().VerifyLicenses(Toolkit.GetSpace3DEffectLicenses()) != 0)
            {
                *Module1.bamc = 0;
            }
            // The resolution is sent only when stereo is on and the mode is Autostereoscopic3D;
            // otherwise the method does nothing and reports nothing. Each property read here
            // repeats the disposal check.
            if (this.IsStereoEnabled == verify && this.StereoMode == StereoMode.Autostereoscopic3D)
            {
                UGCOMAPI.SetAutostereoscopic3DResolution(m_pUGScene, resolutionWidth, resolutionHeight);
            }
        }

        #endregion
    }
}

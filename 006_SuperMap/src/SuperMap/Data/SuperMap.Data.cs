/*
 * Wraps native particle-system objects in managed classes. ParticleSystem holds a raw native
 * pointer and passes each property get or set to a static Module1 function. Once that pointer is
 * null, its members throw ObjectDisposedException. ParticleSystem also keeps a managed list of
 * emitter wrappers next to the native emitter list, and holds a ParticleInfluence that stores
 * native influence pointers and cached enable flags. Disposing either class goes through
 * ClearHandle, and ParticleSystem's ClearHandle first clears each emitter and the influence before
 * dropping its own pointer. Helper methods convert billboard and force-application values between
 * the managed and native enums.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Security;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;

#endregion

namespace SuperMap.Data
{
	#region ParticleInfluence类

	/// <summary>
    /// <para>ParticleInfluence 类定义了影响一个粒子在生命周期内运动、旋转和其它行为变化的方式。</para>
    /// <para>ParticleInfluence 类提供了没有生命力的静态的粒子系统，和 Emitter 类一起控制一个粒子系统的粒子发射方式和过程。
    /// ParticleInfluence 类通过引用当前粒子系统和 Emitter 类的实例化对象来获得粒子系统和 Emitter 类的实例化对象，
    /// 该类中设置了粒子的色彩梯度、粒子的运动方向、以及粒子受力变化等方面的属性。
    /// 引擎提供了以下 6 种影响力：线性力影响力、色彩梯度影响力、放射力影响力、反射面（Deflector）影响力、随机力影响力、
    /// 缩放率影响力。这些影响因素配合粒子发射器，可以达到很多逼真而特殊的效果，比如在火焰效果中，火花受到重力影响会有跳动。
    /// 为了达到这个效果，就要在粒子系统中增加一个重力影响的影响因素。引擎提供了缩放率影响，以控制礼花随着时间变化会逐渐减小，
    /// 最后消失。在瀑布中水流冲击到岸上，水流会沿着一个发射平面反射到吸水的水面上，这时就要增加放射平面的影响因素。
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>通过该类可以获取和设置如下属性：<br/>
    /// 哪些因素可以影响粒子（是否设计为力的影响、色彩梯度影响、放射力影响、反射平面影响、随机力影响等）。</para>
    /// </remarks>
    /// <seealso cref="SuperMap.Data.ParticleSystem"/>
    /// <seealso cref="SuperMap.Data.ParticleEmitter"/>
    /// <seealso cref="SuperMap.Data.ColorFaderInfluence"/>
    /// <seealso cref="SuperMap.Data.DeflectorPlaneInfluence"/>
    /// <seealso cref="SuperMap.Data.DirectionRandomiserInfluence"/>
    /// <seealso cref="SuperMap.Data.LinearForceInfluence"/>
    /// <seealso cref="SuperMap.Data.RotationInfluence"/>
    /// <seealso cref="SuperMap.Data.ScaleInfluence"/>
	public class ParticleInfluence : IDisposable
	{
		#region 字段
        /// <summary>
        /// Native influence pointers, one per kind of influence; ClearHandle sets all six to null
        /// together with the system back-pointer.
        /// </summary>
        private unsafe UGC.UGColorFaderInfluence* m_pUGColorFaderInfluence;
        private unsafe UGC.UGDeflectorPlaneInfluence* m_pUGDeflectorInfluence;
        private unsafe UGC.UGDirectionRandomiserInfluence* m_pUGDirectionRandomInfluence;
        private unsafe UGC.UGLinearForceInfluence* m_pUGLinearForceInfluence;
        private unsafe UGC.UGRotationInfluence* m_pUGRotationInfluence;
        private unsafe UGC.UGScaleInfluence* m_pUGScaleInfluence;
        /// <summary>
        /// Each flag is returned unchanged by its matching IsInfluencedBy property, and every flag
        /// starts false; ClearHandle does not reset them.
        /// </summary>
        private bool m_isLinearForceEnable = false;
        private bool m_isColorFaderEnable = false;
        private bool m_isDeflectorPlaneEnable = false;
        private bool m_isDirectionRandomiserEnable = false;
        private bool m_isRotatorEnable = false;
        private bool m_isScalerEnable = false;
        /// <summary>
        /// Pointer to the native particle system this influence belongs to; ClearHandle nulls it
        /// together with the influence pointers.
        /// </summary>
        private unsafe UGC.UGParticleSystem* m_pParticleSystem;
		#endregion

		#region 属性

        /// <summary>
        /// <para>返回是否有线性力影响。</para>
        /// <para>据此描述判断有没有线性力影响力，即垂直向下的重力影响力，在该模拟系统中的粒子顶点也会受力影响。</para>
        /// </summary>
        public bool IsInfluencedByForce
        {
            // U1 marshals the bool as a single byte when the getter is called across interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {                
                // Reads only the cached flag and makes no native call, so unlike ParticleSystem
                // members it does not throw after ClearHandle.
                return m_isLinearForceEnable;
            }
        }

        /// <summary>
        /// <para>返回是否有色彩梯度影响。</para>
        /// <para>为了达到很多火花逼真的效果，可以通过设置颜色影响因素对象影响粒子的色彩梯度变化，使火花效果更加逼真。
        /// 引擎提供了色彩梯度的影响因素，可以达到逼真的火花颜色。</para>
        /// </summary>
        public bool IsInfluencedByColorGradient
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Like the other flag getters, this returns the stored field with no disposal
                // check.
                return m_isColorFaderEnable;
            }
        }

        /// <summary>
        /// <para>返回是否有旋转影响力。</para>
        /// </summary>
        public bool IsInfluencedByRotator
        {
            // Single-byte bool marshalling, matching the other flag getters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isRotatorEnable;
            }
        }

        /// <summary>
        /// <para>返回是否有反射平面影响力。</para>
        /// <para>目前引擎可以支持瀑布流水的反射效果，在瀑布中水流冲击到岸上，水流会沿着一个发射平面反射到吸水的水面上，
        /// 在引擎中可以通过设置反射平面影响力来影响水流的回弹。</para>
        /// </summary>
        public bool IsInfluencedByDeflector
        {
            // Single-byte bool marshalling, as for the other flag getters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isDeflectorPlaneEnable;
            }
        }

        /// <summary>
        /// <para>返回是否有随机力影响力。</para>
        /// <para>通过设置该影响因素可以制造随机力对粒子的影响，如烟火模拟系统，要做到多彩的烟火效果，就要设置一个随机的影响力。</para>
        /// </summary>
        public bool IsInfluencedByRandomForce
        {
            // Single-byte bool marshalling, as for the other flag getters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isDirectionRandomiserEnable;
            }
        }

        /// <summary>
        /// <para>返回缩放影响力。</para>
        /// <para>引擎中为了体现出礼花慢慢减小，最后消失的过程，提供了可以使粒子逐渐变小的影响因素。</para>
        /// </summary>
        public bool IsInfluencedBySizeChanger
        {
            // Single-byte bool marshalling, as for the other flag getters.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_isScalerEnable;
            }
        }
		#endregion
		#region 方法

        /// <summary>
        /// Drops every native pointer held here without calling any native release function. Both
        /// Dispose branches call it, and so does ParticleSystem.ClearHandle when the owning system
        /// is cleared.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pUGColorFaderInfluence = null;
            m_pUGDeflectorInfluence = null;
            m_pUGDirectionRandomInfluence = null;
            m_pUGLinearForceInfluence = null;
            m_pUGRotationInfluence = null;
            m_pUGScaleInfluence = null;
            m_pParticleSystem = null;
        }
        /// <summary>
        /// Converts a native force-application value to the managed mode by matching names, for
        /// example Average gives ForceInfluenceMode.Average. Any other value falls back to Add
        /// without throwing, unlike the billboard helpers below, which throw.
        /// </summary>
        internal ForceInfluenceMode ToForceInfluenceMode(UGC.ForceApplication forceType)
        {
            // Add is preset so that the default branch returns it unchanged.
            ForceInfluenceMode forceMode = ForceInfluenceMode.Add;
            switch (forceType)
            {
                case UGC.ForceApplication.Add:
                    forceMode = ForceInfluenceMode.Add;
                    break;
                case UGC.ForceApplication.Average:
                    forceMode = ForceInfluenceMode.Average;
                    break;

                default:
                    break;

            }
            return forceMode;
        }
        /// <summary>
        /// Inverse of ToForceInfluenceMode, for example ForceInfluenceMode.Add gives
        /// UGC.ForceApplication.Add. Unrecognised managed values also fall back to Add instead of
        /// raising an error.
        /// </summary>
        internal UGC.ForceApplication ToForceApplication(ForceInfluenceMode forceMode)
        {
            UGC.ForceApplication forceType = UGC.ForceApplication.Add;
            switch (forceMode)
            {
                case ForceInfluenceMode.Add:
                    forceType = UGC.ForceApplication.Add;
                    break;
                case ForceInfluenceMode.Average:
                    forceType = UGC.ForceApplication.Average;
                    break;

                default:
                    break;

            }
            return forceType;
        }
		#endregion
        #region Dispose和Finalize
        /// <summary>
        /// 使用指定的参数释放由 ParticleInfluence 所使用的所有资源。
        /// </summary>
        /// <param name="disposing">指示是否释放资源的标志。值为 true 表示释放资源；false 表示不释放资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call ClearHandle, so the value of disposing does not change what
            // happens; either way only the pointers are dropped.
            if (disposing)
            {
                this.ClearHandle();
            }
            else
            {
                this.ClearHandle();
            }            
        }
        
        /// <summary>
        /// 类似于 C++ 中的析构函数，用于释放 ParticleInfluence 中的对象的非托管资源。
        /// </summary>
        public void Dispose()
        {
            // Passes true so the explicit-dispose branch runs.
            Dispose(true);
            // Tells the garbage collector not to run a finalizer for this object, since
            // ClearHandle has already run.
            GC.SuppressFinalize(this);
        }
        #endregion
	}
	#endregion
	

	#region ParticleSystem类

	/// <summary>
    /// <para>ParticleSystem类定义了粒子系统的属性及创建方式。</para>
    /// <para>ParticleSystem类作为粒子系统的基类，主要实现对粒子系统的属性参数的设置，包括每秒发射粒子的个数，粒子的大小、
    /// 生命持续时间等属性，用于模拟自然界中的火花效果。作为比较吸引人的一种视觉效果，在火箭发射、烟雾火花、尘土烟尘、日益受到
    /// 重视。图形中粒子在空间中运动的描述是 ParticleEmitter 类的功能，包括粒子从发射器中受力运动的方式、方向以及发射的速度。
    /// ParticleInfluence 类则提供了没有生命力的静态的粒子系统，和 Emitter 类一起进行控制粒子系统的粒子发射方式和过程。</para>
    /// <para>ParticleSystem 类提供了粒子系统的几个必要的参数，使模拟系统更加真实，如火星爆炸就需要每秒发射的最大粒子个数、
    /// 粒子的生命持续时间、粒子的漂浮方向、开放角度（可以很好的模拟可以喷射多远、喷射火花的多少）等等参数。
    /// </para>
    /// </summary>
    /// <seealso cref="SuperMap.Data.ParticleEmitter"/>
    /// <seealso cref="SuperMap.Data.BoxEmitter"/>
    /// <seealso cref="SuperMap.Data.PointEmitter"/>
    /// <seealso cref="SuperMap.Data.RingEmitter"/>
    /// <seealso cref="SuperMap.Data.SphereEmitter"/>
    /// <seealso cref="SuperMap.Data.ParticleInfluence"/>
    /// <seealso cref="SuperMap.Data.ColorFaderInfluence"/>
    /// <seealso cref="SuperMap.Data.DeflectorPlaneInfluence"/>
    /// <seealso cref="SuperMap.Data.DirectionRandomiserInfluence"/>
    /// <seealso cref="SuperMap.Data.LinearForceInfluence"/>
    /// <seealso cref="SuperMap.Data.RotationInfluence"/>
    /// <seealso cref="SuperMap.Data.ScaleInfluence"/>
	public partial class ParticleSystem : IDisposable
	{

		#region 字段

        /// <summary>
        /// Native handle for the particle system. A null value marks the object as disposed or
        /// cleared, and each public member below checks it first and throws
        /// ObjectDisposedException.
        /// </summary>
        private unsafe UGC.UGParticleSystem* m_pUGParticleSystem;

        /// <summary>
        /// Influence wrapper returned by the ParticleInfluence property; ClearHandle clears it and
        /// sets it to null.
        /// </summary>
        private ParticleInfluence m_ParticleInfluence;
        /// <summary>
        /// Managed mirror of the native emitter list. AddEmitter appends to both lists, and
        /// RemoveEmitter and RemoveAllEmitter change this one only after the native call reports
        /// success, so position i is meant to match native index i.
        /// </summary>
        private List<ParticleEmitter> m_ParticleEmitters;

		#endregion

		#region 构造函数
        /// <summary>
        /// 克隆一个与系统设定属性一致的粒子系统。
        /// </summary>
        public ParticleSystem Clone()
        {
            // Defers to the constructor that takes an existing ParticleSystem.
            return new ParticleSystem(this);
        }

		#endregion

		#region 方法

        /// <summary>
        /// Clears child wrappers before the owner: the emitters first, then the influence, and the
        /// native pointer last.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (m_ParticleEmitters != null)
            {
                foreach (ParticleEmitter emitter in m_ParticleEmitters)
                {
                    // Null entries in the emitter list are skipped instead of throwing.
                    if (emitter != null)
                    {
                        emitter.ClearHandle();
                    }
 
                }
                m_ParticleEmitters.Clear();
                // The list becomes null. This is harmless for public members, because the pointer
                // is also nulled below and each of them throws ObjectDisposedException before it
                // reads the list.
                m_ParticleEmitters = null;
            }

            // Copies the field into a local so that the null check and the ClearHandle call act on
            // the same reference.
            ParticleInfluence influence = m_ParticleInfluence;
            if (influence != null)
            {
                influence.ClearHandle();
                m_ParticleInfluence = null;
            }
            // From here on, every public member fails its disposal check.
            m_pUGParticleSystem = null;
        }

        /// <summary>
        /// Stores the pointer exactly as given. Any previous pointer is overwritten without being
        /// released here, and passing null makes the object act as disposed. The emitter list and
        /// the influence are not touched.
        /// </summary>
        internal unsafe void SetugcHandle(UGC.UGParticleSystem* pUGCHandle)
        {
            this.m_pUGParticleSystem = pUGCHandle;
        }

        /// <summary>
        /// Returns the current handle, which is null after ClearHandle or after SetugcHandle(null).
        /// </summary>
        internal unsafe UGC.UGParticleSystem* GetugcHandle()
        {
            return m_pUGParticleSystem;
        }

        /// <summary>
        /// Maps a native billboard type to an integer: Point gives 1, OrientedCommon gives 2,
        /// OrientedSelf gives 3. The BillboardType getter casts this number directly to the managed
        /// BillboardType, so the result depends on that enum using these same numbers.
        /// </summary>
        internal static int ToBillBoardType(UGC.UGBillboardType type)
        {
            // This starting value is always replaced or never returned, because the default branch
            // throws.
            int intType = 1;
            switch (type)
            {
                case UGC.UGBillboardType.Point:
                    intType = 1;
                    break;

                case UGC.UGBillboardType.OrientedCommon:
                    intType = 2;
                    break;

                case UGC.UGBillboardType.OrientedSelf:
                    intType = 3;
                    break;

                default:
                    // An unrecognised native value raises InvalidEnumArgumentException. That
                    // exception then comes out of the BillboardType getter.
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(BillboardType));
            }

            return intType;
        }
        /// <summary>
        /// Maps the managed billboard type to the native type by name, for example OrientSelf gives
        /// OrientedSelf. The BillboardType setter then casts the result to int for the native call.
        /// </summary>
        internal static UGC.UGBillboardType ToUGBillBoardType(BillboardType type)
        {
            UGC.UGBillboardType ugcType = UGC.UGBillboardType.Point;
            switch (type)
            {
                case BillboardType.Point:
                    ugcType = UGC.UGBillboardType.Point;
                    break;

                case BillboardType.OrientCommon:
                    ugcType = UGC.UGBillboardType.OrientedCommon;
                    break;

                case BillboardType.OrientSelf:
                    ugcType = UGC.UGBillboardType.OrientedSelf;
                    break;

                default:
                    // Values outside the three named members throw InvalidEnumArgumentException
                    // before anything is sent to the native side.
                    throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(BillboardType));
            }

            return ugcType;
        }

		#endregion


		#region IDisposable 成员
        /// <summary>
        /// 使用指定的参数释放由 ParticleSystem 所使用的所有资源。
        /// </summary>
        /// <param name="disposing">指示是否释放资源的标志。值为 true 表示释放资源；false 表示不释放资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches only call ClearHandle, so the disposing flag has no effect on what is
            // released.
            if (disposing)
            {
                this.ClearHandle();
            }
            else
            {
                this.ClearHandle();
            }
        }

        /// <summary>
        /// 类似于 C++ 中的析构函数，用于释放 ParticleSystem 中的对象的非托管资源。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after the handles have been cleared.
            GC.SuppressFinalize(this);
        }
		#endregion

        /// <summary>
        /// <para>获取粒子系统中粒子的宽度。</para>
        /// </summary>
     	public unsafe float ParticleWidth
        {
            get
            {
                // Reads the field into a local once, so the null check and the native call use the
                // same pointer.
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The width comes straight from the native object; nothing is cached on the
                // managed side.
                return Module1.ParticleSystem_GetParticleWidth(pParticleSystem);
            }
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The value is passed through to the native setter with no range check here.
                Module1.ParticleSystem_SetParticleWidth(pParticleSystem, (float)value);
            }
        }

        /// <summary>
        /// <para>获取粒子系统中粒子的高度。</para>
        /// </summary>
     	public unsafe float ParticleHeight
        {
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Like the width getter, this reads from the native object with no caching.
                return Module1.ParticleSystem_GetParticleHeight(pParticleSystem);
            }
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // No validation is done here; whatever the native setter accepts becomes the
                // stored height.
                Module1.ParticleSystem_SetParticleHeight(pParticleSystem, (float)value);
            }
        }


        /// <summary>
        /// <para>获取和设置粒子的生命持续时间，即粒子可以持续的个数。</para>
        /// <para>比如表现烟花燃烧产生的火花，最终必然有停止发射火花的时候，这时就需要来制定粒子发射的个数，
        /// 如果发射的时间过长或过短都可能达不到逼真的效果。</para>
        /// </summary>
     	public unsafe int ParticleLifeTime
        {
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The lifetime is an int as stored natively; its unit and meaning are whatever the
                // native object defines.
                return Module1.ParticleSystem_GetParticleLifeTime(pParticleSystem);
            }
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Forwarded unchanged, so negative or zero values reach the native side as they
                // are.
                Module1.ParticleSystem_SetParticleLifeTime(pParticleSystem, value);
            }
        }

        /// <summary>
        /// <para>获取和设置粒子的发射速度，指每秒发射粒子的个数。</para>
        /// <para>模仿现实中的自然现象，进行合理化的效果表现是粒子发射器的职责所在。引擎中所体现的自然现象的效果通过设置每秒产生粒子的个数实现，
        /// 比如喷泉的效果，开始时发射个数比较稀疏，突然变大，然后又变小，但不会停止，这些都需要通过该参数的设置来实现。
        /// 属性中还提供了对同时发射的多个发射器的最大粒子的限制，既可以通过设置该属性来限制每秒发射的粒子个数。</para>
        /// </summary>
        [System.Obsolete]
     	public unsafe int ParticleCountPerSecond
        {
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Still works as normal even though the property is marked obsolete; the attribute
                // only produces a compiler warning for callers.
                return Module1.ParticleSystem_GetParticleCountPerSecond(pParticleSystem);
            }
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Forwarded unchanged to the native setter.
                Module1.ParticleSystem_SetParticleCountPerSecond(pParticleSystem, value);
            }
        }

        /// <summary>
        /// <para>返回是否对粒子进行了排序。</para>
        /// <para>默认情况下，粒子的生命周期未到时是不会消失的，这个过程包括粒子的生命、死亡等。在创建对象时已经设定粒子不销毁，粒子一直处于生存状态。
        /// 任何粒子在第一次被发射时，其他粒子的位置可能相对于其他粒子发生了变化，从而造成粒子系统的更新等操作比较频繁，造成系统资源耗费的很多。
        /// 为了达到较流畅的运行效果，引擎提供了“不排序”设置，提高引擎运行的效率。</para>
        /// </summary>
        public unsafe bool IsSorted
        {
            // The bool is marshalled as a single byte for interop callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                byte num;
                // Turns the native result into a byte where zero stays 0 and any nonzero value
                // becomes 1, and then into a bool. For example, a native 2 reads as true.
                if (Module1.ParticleSystem_GetIsSorted(pParticleSystem) == 0)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
                byte num2 = num;
                return num2 != 0;
            }
            // The incoming bool is marshalled as a single byte, matching the getter.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The native side receives 1 for true and 0 for false.
                Module1.ParticleSystem_SetIsSorted(pParticleSystem, value ? ((byte)1) : ((byte)0));
            }
        }


        /// <summary>
        /// <para>获取和设置粒子系统最大的粒子个数。</para>
        /// <para>默认情况下，由于每帧会随机产生一定数目的粒子，而可用的粒子是有限的。当需要创建的粒子数大于可用粒子数时，
        /// 为了容纳新创建的粒子，引擎会动态创建一些粒子。该默认机制可能会引起频繁的创建动作，影响性能。为了提升性能，
        /// 可以通过此属性来显式的设置粒子系统的最大粒子数，从而达到邻居性能的目的。</para>
        /// </summary>
     	public unsafe int MaxParticleCount
        {
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Read from the native object on every call.
                return Module1.ParticleSystem_GetMaxParticleCount(pParticleSystem);
            }
            set
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Forwarded without checking it against the number of live particles or emitters.
                Module1.ParticleSystem_SetMaxParticleCount(pParticleSystem, value);
            }
        }

        /// <summary>
        /// <para>获取和设置布告板的样式。</para>
        /// </summary>
     	public unsafe BillboardType BillboardType
        {
            get
            {
                UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
                if (pParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // A three-step conversion: the native int is cast to the native enum, mapped to 1
                // to 3 by ToBillBoardType, and then cast to the managed enum. For example, a
                // native OrientedCommon reads back as the managed value numbered 2.
                return (BillboardType)ToBillBoardType((UGC.UGBillboardType)Module1.ParticleSystem_GetBillboardType(pParticleSystem));
            }
            set
            {
                // This setter checks the field directly instead of copying it into a local first
                // as the other accessors do.
                if (m_pUGParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // ToUGBillBoardType throws for an unknown managed value before the native setter
                // is called, so an invalid value leaves the native state unchanged.
                Module1.ParticleSystem_SetBillboardType(m_pUGParticleSystem, (int)ToUGBillBoardType(value));
            }
        }



        /// <summary>
        /// <para>添加控制该粒子系统的粒子发射方式和移动方式的粒子发射器。</para>
        /// </summary>
        /// <param name="particleEmitter">控制该粒子系统的粒子发射方式和移动方式的粒子发射器。</param>
     	public unsafe int AddEmitter(ParticleEmitter particleEmitter)
        {
            // Nothing is added to either list once the system has been cleared.
            if (m_pUGParticleSystem == null)
            {
                throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native add happens first and the managed list is updated afterwards, which keeps
            // the managed index in line with the native position.
            Module1.ParticleSystem_AddEmitter(m_pUGParticleSystem, particleEmitter.GetugcHandle());
            // Adding the same emitter object twice puts it in the list twice, once at each index.
            m_ParticleEmitters.Add(particleEmitter);
            // Returns the new emitter's index as the native count minus one. For example, with two
            // emitters already present the count becomes 3 and the method returns 2.
            return Module1.ParticleSystem_GetEmitterCount(m_pUGParticleSystem) - 1;
        }

        /// <summary>
        /// <para>通过粒子发射器的索引获取对应的粒子发射器。</para>
        /// </summary>
        /// <param name="index">粒子发射器在该粒子系统中的索引。</param>
     	public unsafe ParticleEmitter GetEmitter(int index)
        {
            if (m_pUGParticleSystem == null)
            {
                throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // Checks the range against the managed list only, with no native call. With 3
            // emitters, index 2 returns the wrapper, while index 3 or -1 throws ArgumentException.
            if ((index >= 0) && (index <= (m_ParticleEmitters.Count - 1)))
            {
                return m_ParticleEmitters[index];
            }
            // Out-of-range indexes raise ArgumentException instead of the list's own
            // ArgumentOutOfRangeException.
            throw new System.ArgumentException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.SpecifiedIDNotExists));
        }

        /// <summary>
        /// <para>返回粒子发射器的数量。</para>
        /// </summary>
     	public unsafe int EmittersCount
        {
            get
            {
                if (m_pUGParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The count comes from the managed list, not from ParticleSystem_GetEmitterCount.
                return m_ParticleEmitters.Count;
            }
        }

        /// <summary>
        /// <para>移除粒子系统中特定索引的发射器。</para>
        /// </summary>
        /// <param name="index">移除的粒子发射器的索引。</param>
        [return: MarshalAs(UnmanagedType.U1)]
     	public unsafe bool RemoveEmitter(int index)
        {
            bool result;
            UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
            if (pParticleSystem == null)
            {
                throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The native removal runs first. The managed entry is removed only when the native
            // call returns nonzero, so a failed removal leaves both lists as they were.
            if (Module1.ParticleSystem_RemoveEmitter(pParticleSystem, (int)index) != 0)
            {
                result = true;
                // Removes by object reference through List.Remove, which takes out the first entry
                // equal to the emitter found at that index.
                this.m_ParticleEmitters.Remove(m_ParticleEmitters[index]);
            }
            else
            {
                // A zero native result is reported as false, and no exception is thrown.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// <para>移除粒子系统中的所有发射器。</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
     	public unsafe bool RemoveAllEmitter()
        {
            bool result;
            UGC.UGParticleSystem* pParticleSystem = m_pUGParticleSystem;
            if (pParticleSystem == null)
            {
                throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The managed list is cleared only if the native call reports success; otherwise both
            // lists keep their emitters and the method returns false.
            if (Module1.ParticleSystem_RemoveAllEmitters(pParticleSystem) != 0)
            {
                result = true;
                // Only the list is emptied here; ClearHandle is not called on the removed emitter
                // wrappers.
                this.m_ParticleEmitters.Clear();
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 粒子系统的属性集合类。
        /// </summary>
        public unsafe ParticleInfluence ParticleInfluence
        {
            // Guarded like the other members, so a cleared system throws before returning the
            // influence, which ClearHandle has already set to null.
            get
            {
                if (m_pUGParticleSystem == null)
                {
                    throw new System.ObjectDisposedException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Returns the same wrapper instance on every call, so changes made through it are
                // visible to every holder of that reference.
                return m_ParticleInfluence;
            }
        }

	}

	#endregion

}

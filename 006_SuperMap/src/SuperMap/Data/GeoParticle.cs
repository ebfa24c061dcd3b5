/*
 * Wraps a native particle geometry pointer, held in m_pGeometry, in a managed GeoParticle. The
 * ParticleSystems wrapper is built once at construction, while the node animation wrapper is built
 * lazily on first read. Both constructors set m_pGeometry first and then build the ParticleSystems
 * wrapper from that stored pointer. If either constructor throws partway, its finally block calls
 * base.Dispose(true). Both property getters and Clone throw ObjectDisposedException once
 * m_pGeometry is null, and two static helpers convert between the public ParticleType enum and the
 * native effect type.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
    /// <summary>
    /// 粒子几何对象
    /// </summary>
    /// <remarks>
    /// <para>粒子(<see cref="SuperMap.Data.GeoParticle"/>)几何对象是一种三维点几何要素类型,
    /// 它是用来对三维场景中一些密集点图像符号进行管理的几何对象。</para>
    /// </remarks>
    public partial class GeoParticle:Geometry3D
    {
        // 节点动画集合
        private NodeAnimation m_nodeAnimation;

        // 粒子效果集合
        private ParticleSystems m_ParticleSystems;

        // 是否已经修改
        private bool m_bDirty;

        /// <summary>
        /// 复制构造方法。
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="geoParticle"/> 为 <c>null</c> 。</exception>
        /// <exception cref="ObjectDisposedException"><paramref name="geoParticle"/> 已被释放。</exception>
        /// <param name="geoParticle">用来构造当前粒子几何对象的原始几何对象。</param>
        public unsafe GeoParticle(GeoParticle geoParticle)
        {
            // constructed becomes true only as the last step, so any throw before it reaches the
            // finally block with false and disposes the base. That covers a null argument, a
            // disposed source, and a failure in the native clone or in building the wrapper.
            bool constructed = false;
            try {
                if (geoParticle == null) {
                    throw new ArgumentNullException("geoParticle", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
                }
                // A source whose pointer is already null has been disposed, so it is reported as
                // ObjectDisposedException rather than ArgumentNullException.
                UGNamespace.UGGeometry* pGeometry = geoParticle.m_pGeometry;
                if (pGeometry == null) {
                    throw new ObjectDisposedException("geoParticle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // The new object stores the pointer returned by CloneGeometry, not the source's
                // pointer. The ParticleSystems wrapper on the next lines is read from this clone.
                UGNamespace.UGGeometry* pClone = Module1.CloneGeometry(pGeometry);
                m_pGeometry = pClone;
                m_ParticleSystems = new ParticleSystems(Module1.GeoParticle_GetParticleSystems((UGNamespace.UGGeoParticle*)pClone));
                this.m_bDirty = true;
                constructed = true;
            }
            finally {
                if (!constructed) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造方法。
        /// </summary>
        internal unsafe GeoParticle(UGNamespace.UGGeoParticle* pGeoParticle, bool cloneable)
        {
            // Follows the same partial-construction guard as the copy constructor:
            // base.Dispose(true) runs unless every step below completes.
            bool constructed = false;
            try {
                // Only when cloneable is true is the pointer passed through CloneGeometry; otherwise this
                // object stores the caller's pointer itself, and both then refer to the same
                // native geometry.
                if (cloneable) {
                    m_pGeometry = Module1.CloneGeometry((UGNamespace.UGGeometry*)pGeoParticle);
                }
                else {
                    m_pGeometry = (UGNamespace.UGGeometry*)pGeoParticle;
                }
                // This runs after the if/else so that it reads the stored pointer. That is the
                // clone when cloneable is true, and the caller's pointer otherwise.
                m_ParticleSystems = new ParticleSystems(Module1.GeoParticle_GetParticleSystems((UGNamespace.UGGeoParticle*)m_pGeometry));
                this.m_bDirty = true;
                constructed = true;
            }
            finally {
                if (!constructed) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 粒子效果转换到UGC类型
        /// </summary>
        internal static UGNamespace.UGParticleEffectType ToUGParticleEffectType(ParticleType type)
        {
            // Maps each named ParticleType to its native value, with Fire mapping to FireE. Any
            // value without a case throws InvalidEnumArgumentException carrying the numeric value,
            // and that includes ParticleType.None. For example, ParticleType.Rain returns
            // UGParticleEffectType.Rain, while None throws.
            switch (type)
            {
                case ParticleType.Fountain:
                    return UGNamespace.UGParticleEffectType.Fountain;

                case ParticleType.Rain:
                    return UGNamespace.UGParticleEffectType.Rain;

                case ParticleType.Snow:
                    return UGNamespace.UGParticleEffectType.Snow;

                case ParticleType.Smoke:
                    return UGNamespace.UGParticleEffectType.Smoke;

                case ParticleType.Traffic:
                    return UGNamespace.UGParticleEffectType.Traffic;

                case ParticleType.Fireworks:
                    return UGNamespace.UGParticleEffectType.Fireworks;

                case ParticleType.Galaxy:
                    return UGNamespace.UGParticleEffectType.Galaxy;

                case ParticleType.Snake:
                    return UGNamespace.UGParticleEffectType.Snake;

                case ParticleType.Fire:
                    return UGNamespace.UGParticleEffectType.FireE;
            }
            throw new InvalidEnumArgumentException("type", (int)type, typeof(ParticleType));
        }

        /// <summary>
        /// UGC的粒子类型转为ParticleType类型
        /// </summary>
        internal static int ToParticleType(UGNamespace.UGParticleEffectType type)
        {
            // Returns an int rather than the enum. A native value with no case falls through to
            // (int)ParticleType.None instead of throwing. So the two helpers are not inverses at
            // the edges: ToParticleType can produce None, but ToUGParticleEffectType rejects None.
            switch (type)
            {
                case UGNamespace.UGParticleEffectType.Fountain:
                    return (int)ParticleType.Fountain;
                case UGNamespace.UGParticleEffectType.Snow:
                    return (int)ParticleType.Snow;
                case UGNamespace.UGParticleEffectType.Fireworks:
                    return (int)ParticleType.Fireworks;
                case UGNamespace.UGParticleEffectType.Rain:
                    return (int)ParticleType.Rain;
                case UGNamespace.UGParticleEffectType.Galaxy:
                    return (int)ParticleType.Galaxy;
                case UGNamespace.UGParticleEffectType.Snake:
                    return (int)ParticleType.Snake;
                case UGNamespace.UGParticleEffectType.Smoke:
                    return (int)ParticleType.Smoke;
                case UGNamespace.UGParticleEffectType.FireE:
                    return (int)ParticleType.Fire;
                case UGNamespace.UGParticleEffectType.Traffic:
                    return (int)ParticleType.Traffic;
            }
            return (int)ParticleType.None;
        }


        /// <summary>
        /// 节点动画集合
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已被释放。</exception>
        public NodeAnimation NodeAnimation
        {
            get
            {
                unsafe {
                    UGNamespace.UGGeometry* pGeometry = m_pGeometry;
                    if (pGeometry == null) {
                        throw new ObjectDisposedException("GeoParticle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // Once a wrapper has been built it is cached in m_nodeAnimation. Later reads
                    // return it without querying the native geometry again.
                    if (m_nodeAnimation == null) {
                        UGNamespace.UGGeoParticle* hGeometry = (UGNamespace.UGGeoParticle*)pGeometry;
                        // When the geometry has no animation yet, dgyk is called first and GeoParticle_GetNodeAnimation is
                        // then read again.
                        if (Module1.GeoParticle_GetNodeAnimation(hGeometry) == null) {
                            Module1.dgyk(hGeometry);
                        }
                        UGNamespace.UGNodeAnimationInfo* pAnimation = Module1.GeoParticle_GetNodeAnimation(hGeometry);
                        // If GeoParticle_GetNodeAnimation still returns null, the property returns null, and the next call
                        // tries again.
                        if (pAnimation != null) {
                            m_nodeAnimation = new NodeAnimation(pAnimation);
                        }
                    }
                    // The result can be null when the native side has no animation, so callers
                    // must check it.
                    return m_nodeAnimation;
                }
            }
        }

        /// <summary>
        /// 粒子效果集合
        /// </summary>
        /// <exception cref="System.ObjectDisposedException">对象已被释放。</exception>
        public ParticleSystems ParticleSystems
        {
            get
            {
                unsafe {
                    UGNamespace.UGGeometry* pGeometry = m_pGeometry;
                    if (pGeometry == null) {
                        throw new ObjectDisposedException("GeoParticle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // The cached wrapper is returned only while GeoParticle_GetParticleSystems still yields a non-null
                    // pointer.
                    if (Module1.GeoParticle_GetParticleSystems((UGNamespace.UGGeoParticle*)pGeometry) == null) {
                        throw new ObjectDisposedException("geometry", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                    }
                    // The wrapper returned here is the one created in the constructor and is never
                    // rebuilt. The native check above only decides whether it is returned or an
                    // exception is thrown.
                    return m_ParticleSystems;
                }
            }
        }

        /// <summary>
        /// 克隆粒子几何对象。
        /// </summary>
        /// <exception cref="ObjectDisposedException">当前对象已经被释放。</exception>
        /// <returns>克隆所得的新对象。</returns>
        public unsafe override Geometry Clone()
        {
            // This check throws with the name GeoParticle before the copy constructor runs. The
            // copy constructor would otherwise report the disposed state under its parameter name.
            if (m_pGeometry == null) {
                throw new ObjectDisposedException("GeoParticle", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The copy constructor clones the native geometry, so the returned object holds its
            // own pointer and its own ParticleSystems wrapper.
            return new GeoParticle(this);
        }

        /// <summary>
        /// 释放非托管资源。
        /// </summary>
        /// <param name="disposing">是否释放托管资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern. Managed wrappers are released only on the
            // explicit disposing path, and the base class handles the native side in both
            // branches.
            if (disposing) {
                try {
                    // DisposeManagedResources runs only when disposing is true; the finally block still disposes the
                    // base when DisposeManagedResources throws.
                    DisposeManagedResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                // When disposing is false, DisposeManagedResources is skipped and only
                // base.Dispose(false) runs. In the standard pattern this is the path taken from a
                // finalizer.
                base.Dispose(false);
            }
        }
    }
}

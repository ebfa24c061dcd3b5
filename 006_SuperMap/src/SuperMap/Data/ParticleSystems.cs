/*
 * Exposes the child particle systems of a native particle effect as a managed, index-addressable
 * collection of ParticleSystem wrappers. The constructor builds one wrapper per native child. Add,
 * Remove and Clear then change the native effect and the managed list together, so that list
 * position i keeps matching native child i. Public members throw ObjectDisposedException once the
 * effect pointer is null; the indexer does this through Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SuperMap.Data
{
    /// <summary>
    ///  粒子系统集合类。
    /// </summary>
    public partial class ParticleSystems:IEnumerable
    {
        private bool m_isDisposable;
        /// <summary>
        /// Holds the wrappers in native child order. Appending on Add and removing at the same
        /// index on Remove keep this order aligned with the native effect.
        /// </summary>
        private List<ParticleSystem> m_ParticleSystemList;
        /// <summary>
        /// Native effect that owns the children. A null value is treated as disposed by every
        /// public member.
        /// </summary>
        private unsafe UGC.UGParticleEffect* m_pUGParticleEffect;
        internal unsafe ParticleSystems(UGC.UGParticleEffect* pUGParticleEffect)
        {
            this.m_pUGParticleEffect = pUGParticleEffect;
            this.m_isDisposable = false;
            this.m_ParticleSystemList = new List<ParticleSystem>();
            // Each native child is wrapped once here, so later reads return these same wrapper
            // objects. For example, an effect with three children yields a list of three wrappers
            // at indices 0, 1 and 2.
            int index = 0;
            int count = UGCUtilityC.UGC_UGParticleEffect__GetChildCount(pUGParticleEffect);
            for (index = 0; index < count; index++)
            {
                ParticleSystem item = new ParticleSystem(UGCUtilityC.UGC_UGParticleEffect__GetChildAtIndex(pUGParticleEffect, index), false);
                this.m_ParticleSystemList.Add(item);
            }
        }

        /// <summary>
        /// 获取指定索引处的粒子系统。
        /// </summary>
        /// <param name="index">要获取的粒子系统的索引。</param>
        /// <exception cref="System.ArgumentOutOfRangeException">当前index超出了ParticleEffect的索引范围,应该大于等于零小于Count。</exception>
        public ParticleSystem this[int index]
        {
            get
            {
                // Reading Count first means a disposed collection throws ObjectDisposedException
                // before the range check is made.
                if (index < 0 || index >= this.Count)
                {
                    throw new System.ArgumentOutOfRangeException("index", index, ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }

                return this.m_ParticleSystemList[index];
            }
        }

        /// <summary>
        /// 获取粒子系统数量。
        /// </summary>
        unsafe public int Count
        {
            get
            {
                if (this.m_pUGParticleEffect == null)
                {
                    throw new ObjectDisposedException("ParticleEffect", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                if (this.m_ParticleSystemList == null)
                {
                    throw new ObjectDisposedException("ParticleSystems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_ParticleSystemList.Count;
            }
        }

        /// <summary>
        /// 向粒子系统集合中添加指定的粒子系统。
        /// </summary>
        /// <param name="particleSystem">要添加的粒子系统。</param>
        /// <returns>添加的粒子系统对象的位置索引值。如果与ParticleSystems对象相关联的粒子系统为空，那么将返回ArgumentException异常。</returns>
        unsafe public int Add(ParticleSystem particleSystem)
        {
            if (this.m_pUGParticleEffect == null)
            {
                throw new ObjectDisposedException("ParticleEffect", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (particleSystem == null)
            {
                throw new System.ArgumentNullException("ParticleSystem", ResourceStrings.GetString(ResourceStrings.ArgumentIsNull));
            }
            // A wrapper whose handle is null cannot be attached natively, so it is rejected as an
            // argument error.
            if (particleSystem.GetugcHandle() == null)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.HasDisposed), "UGParticleSystem");
            }

            // The native child is added before the managed append, so a failing native call leaves
            // the list unchanged. The returned index is the new last position: adding to a
            // collection of two returns 2.
            UGCUtilityC.UGC_UGParticleEffect__AddChild(this.m_pUGParticleEffect, particleSystem.GetugcHandle());
            this.m_ParticleSystemList.Add(particleSystem);
            return m_ParticleSystemList.Count - 1;
        }

        unsafe public virtual System.Collections.IEnumerator GetEnumerator()
        {
            if (this.m_pUGParticleEffect == null)
            {
                throw new ObjectDisposedException("ParticleSystems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return this.m_ParticleSystemList.GetEnumerator();
        }

        /// <summary>
        /// 移除指定索引位置处的粒子系统。
        /// </summary>
        /// <param name="index">要移除的粒子系统的索引。</param>
        /// <returns>若移除成功，则返回true，否则，返回false。</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool Remove(int index)
        {
            if (m_pUGParticleEffect == null)
            {
                throw new ObjectDisposedException("UGParticleEffect", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (index < 0 || index >= this.Count)
            {
                throw new System.ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
            }
            // The wrapper's handle is cleared before the native child at the same index is
            // removed. Removing index 1 of three leaves two entries in both places, and the former
            // index 2 becomes index 1.
            this.m_ParticleSystemList[index].ClearHandle();
            UGCUtilityC.UGC_UGParticleEffect__RemoveChild(this.m_pUGParticleEffect, index);
            this.m_ParticleSystemList.RemoveAt(index);

            // Any index that gets past the checks returns true. An invalid index throws instead of
            // returning false.
            return true;
        }

        /// <summary>
        /// 清空粒子系统。
        /// </summary>
        unsafe public void Clear()
        {
            if (this.m_pUGParticleEffect == null)
            {
                throw new ObjectDisposedException("ParticleEffect", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int index = 0;
            // Count is read once so the loop clears the handle of every wrapper before the native
            // children and the list are emptied.
            int count = this.Count;
            for (index = 0; index < count; index++)
            {
                this.m_ParticleSystemList[index].ClearHandle();
            }
            UGCUtilityC.UGC_UGParticleEffect__RemoveAllChild(this.m_pUGParticleEffect);
            this.m_ParticleSystemList.Clear();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            // DisposeUnmanaged runs only when disposing is false. When disposing is true, this
            // method does nothing.
            if (!disposing)
            {
                this.DisposeUnmanaged();
            }

        }

    }
}

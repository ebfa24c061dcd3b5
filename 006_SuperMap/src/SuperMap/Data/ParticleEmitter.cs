/*
 * Wraps a native particle emitter pointer and exposes its offset angle, particle speed and
 * lifetime, emission rate, emitter lifetime and repeat time as properties that read and write
 * straight through to UGEmitter static calls. Apart from the pointer, nothing is kept on the
 * managed side. Every property checks the pointer first and throws ObjectDisposedException once it
 * is null. Setters clamp the incoming value into a fixed range and keep each min/max pair ordered
 * by moving the partner value when needed. Disposal, the finalizer and ClearHandle only set the
 * pointer to null; none of them frees the native emitter.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Runtime.ExceptionServices;
    /// <summary>
    /// <para>
    /// 粒子发射器对象，用于获取或设置粒子的速度、存活时间、偏移角度以及发射器的寿命和发射周期。
    /// </para>
    /// </summary>
    public class ParticleEmitter : IDisposable
    {

        
        /// <summary>
        /// 构造一个粒子发射器对象。
        /// </summary>
        /// <param name="pUGCHandle">非托管对象UGNamespace.UGEmitter指针。</param>
        internal unsafe ParticleEmitter(UGNamespace.UGEmitter* pUGCHandle)
        {
            // The pointer is stored as given, with no null check. A null pointer makes every
            // property throw ObjectDisposedException.
            this.m_pUGEmitter = pUGCHandle;
        }

        /// <summary>
        /// The finalizer only drops the pointer and does not touch native memory.
        /// </summary>
        ~ParticleEmitter()
        {
            this.PrivateDisposeUnmanagedRes();
        }
        #region private field

        /// <summary>
        /// The only link to native state; null means the wrapper is disposed or detached.
        /// </summary>
        private unsafe UGNamespace.UGEmitter* m_pUGEmitter;
        /// <summary>
        /// PrivateDispose throws InvalidOperationException unless this is true; the finalizer path
        /// does not consult it.
        /// </summary>
        private bool m_isDisposable;
        #endregion

        #region  private method
        /// <summary>
        /// Cleanup on the finalizer path: it clears the pointer without checking m_isDisposable.
        /// </summary>
        private unsafe void PrivateDisposeUnmanagedRes()
        {

            if (this.m_pUGEmitter != null)
            {
                this.m_pUGEmitter = null;

            }
        }

        /// <summary>
        /// Cleanup on the explicit disposal path: it clears the pointer the same way as the
        /// finalizer path, but only after the m_isDisposable check.
        /// </summary>
        private unsafe void PrivateDispose()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            if (this.m_pUGEmitter != null)
            {
                this.m_pUGEmitter = null;

            }
        }
        
        //将非托管对象指针置为NULL
        internal unsafe void ClearHandle()
        {
            // Unlike Dispose, this skips the m_isDisposable check and leaves the finalizer
            // registered.
            if (this.m_pUGEmitter != null)
            {
                this.m_pUGEmitter = null;
            }
        }

        /// <summary>
        /// Rebinds the wrapper to another native emitter without any check; passing null puts it in
        /// the disposed state.
        /// </summary>
        internal unsafe void SetugcHandle(UGNamespace.UGEmitter* pUGCHandle)
        {
            this.m_pUGEmitter = pUGCHandle;
        }

        /// <summary>
        /// Returns the raw pointer, which is null after disposal or ClearHandle, so callers must
        /// check it themselves.
        /// </summary>
        internal unsafe UGNamespace.UGEmitter* GetugcHandle()
        {
            return this.m_pUGEmitter;
        }

        internal static int ToParticleType(UGNamespace.UGEmitter.EmitterType type)
        {
            switch (type)
            {
                case UGNamespace.UGEmitter.EmitterType.ET_SPHERE_TYPE:
                    {
                        return 0;
                    }
                case UGNamespace.UGEmitter.EmitterType.ET_LINE_TYPE:
                    {
                        return 1;
                    }
                case UGNamespace.UGEmitter.EmitterType.ET_CIRCLE_TYPE:
                    {
                        return 2;
                    }
            }
            return 0;
        }
        #endregion

        #region public property

        /// <summary>
        /// <para>
        /// 获取或设置偏移角度。
        /// </para>
        /// </summary>
        public unsafe double OffsetAngle
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetOffsetAngle(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // The angle is clamped to 0..180 and passed on as a float; for example, 200 is
                // stored as 180 and -5 as 0.
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 180)
                {
                    value = 180;
                }
                UGNamespace.UGEmitter.SetOffsetAngle(this.m_pUGEmitter, (float)value);

            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置粒子的最小速度。
        /// </para>
        /// </summary>
        public unsafe double MinParticleSpeed
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMinParticleSpeed(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // Speed is clamped to 0..300. Because min and max are written together in one
                // SetParticleSpeed call, the max is raised to the new min when it would fall below
                // it. For example, with max 50, setting min to 120 writes (120, 120).
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 300)
                {
                    value = 300;
                }

                double maxSpeed = UGNamespace.UGEmitter.GetMaxParticleSpeed(this.m_pUGEmitter);
                if (maxSpeed < value)
                {
                    maxSpeed = value;
                }

                UGNamespace.UGEmitter.SetParticleSpeed(this.m_pUGEmitter, value, maxSpeed);

            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置粒子的最大速度。
        /// </para>
        /// </summary>
        public unsafe double MaxParticleSpeed
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMaxParticleSpeed(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 300)
                {
                    value = 300;
                }

                // Mirror of MinParticleSpeed: the value is clamped to 0..300 and the current min
                // is lowered to match if it exceeds the new max. For example, min 80 with max set
                // to 30 writes (30, 30).
                double minValue = UGNamespace.UGEmitter.GetMinParticleSpeed(this.m_pUGEmitter);
                if (minValue > value)
                {
                    minValue = value;
                }
                UGNamespace.UGEmitter.SetParticleSpeed(this.m_pUGEmitter, minValue, value);

            }

        }

        /// <summary>
        /// <para>
        /// 获取粒子发射率。
        /// </para>
        /// </summary>
        public unsafe int EmissionRate
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetEmissionRate(this.m_pUGEmitter);
            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置粒子的最小存活时间。
        /// </para>
        /// </summary>
        public unsafe double MinParticleLifeTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMinParticleLifeTime(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // Lifetime is clamped to 0..20. When the max is below the new min, the max is
                // raised first through its own setter, so the stored min does not exceed it. For
                // example, max 5 with min set to 8 stores max 8 and then min 8.
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }
                double maxValue = UGNamespace.UGEmitter.GetMaxParticleLifeTime(this.m_pUGEmitter);
                if (maxValue < value)
                {
                    UGNamespace.UGEmitter.SetMaxParticleLifeTime(this.m_pUGEmitter, value);
                }
                UGNamespace.UGEmitter.SetMinParticleLifeTime(this.m_pUGEmitter, value);
            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置粒子的最大存活时间。
        /// </para>
        /// </summary>
        public unsafe double MaxParticleLifeTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMaxParticleLifeTime(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }
                // Mirror of MinParticleLifeTime: the min is lowered first when it exceeds the new
                // max, then the max is written. For example, min 10 with max set to 25 clamps the
                // max to 20 and leaves the min at 10.
                double minValue = UGNamespace.UGEmitter.GetMinParticleLifeTime(this.m_pUGEmitter);
                if (minValue > value)
                {
                    UGNamespace.UGEmitter.SetMinParticleLifeTime(this.m_pUGEmitter, value);
                }
                UGNamespace.UGEmitter.SetMaxParticleLifeTime(this.m_pUGEmitter, value);
            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置发射寿命。粒子发出器在产生的时候就有自己的寿命。
        /// 粒子发出器的最小寿命。
        /// </para>
        /// </summary>
        public unsafe double MinEmitterLifeTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMinEmitterLifeTime(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }

                // The clamped value (0..20) and the max, raised to the value when it is smaller,
                // go to SetEmitterLFTime together. For example, max 3 with min set to 7 writes (7,
                // 7).
                double maxValue = UGNamespace.UGEmitter.GetMaxEmitterLifeTime(this.m_pUGEmitter);
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }
                if (maxValue < value)
                {
                    maxValue = value;
                }
                UGNamespace.UGEmitter.SetEmitterLFTime(this.m_pUGEmitter, value, maxValue);

            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置发射周期。粒子发出器的最大寿命。
        /// </para>
        /// </summary>
        public unsafe double MaxEmitterLifeTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMaxEmitterLifeTime(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // The same rule from the other side: the value is clamped to 0..20, the min is
                // lowered to it when larger, and both are written in one SetEmitterLFTime call.
                double minValue = UGNamespace.UGEmitter.GetMinEmitterLifeTime(this.m_pUGEmitter);
                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }

                if (minValue > value)
                {
                    minValue = value;
                }

                UGNamespace.UGEmitter.SetEmitterLFTime(this.m_pUGEmitter, minValue, value);

            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置发射器的最小发射周期。
        /// </para>
        /// <para>
        /// 单位是秒，表示一次重复发射花费的时间，这个属性指定了，每次
        /// 初始化的重复时间将是什么。
        /// </para>
        /// <para>
        /// 举例如：这个属性和MaxEmitterRepeatTime属性指定了，在一个很小的范围内：如，MinEmitterRepeattime
        /// 为2而MaxEmitterRepeatTime为4，那么每次重复过程将占2到4秒之间的范围。
        /// </para>
        /// </summary>
        public unsafe double MinEmitterRepeatTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMinEmitterRepeatTime(this.m_pUGEmitter);

            }
            set
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // The repeat-time range follows the emitter lifetime pattern: clamp to 0..20,
                // raise the stored max to the new min if needed, and write both through
                // SetEmitterRPTimeRange. For example, range 2..4 with min set to 6 becomes 6..6.
                double maxValue = UGNamespace.UGEmitter.GetMaxEmitterRepeatTime(this.m_pUGEmitter);

                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }
                if (maxValue < value)
                {
                    maxValue = value;
                }
                UGNamespace.UGEmitter.SetEmitterRPTimeRange(this.m_pUGEmitter, value, maxValue);

            }
        }

        /// <summary>
        /// <para>
        /// 获取或设置发射器的最大发射周期。
        /// </para>
        /// <para>
        ///  单位是秒，表示一次重复发射花费的时间，这个属性指定了，每次
        /// 初始化的重复时间将是什么。
        /// </para>
        /// <para>
        /// 举例如：这个属性和MinEmitterRepeatTime属性指定了，在一个很小的范围内：如，MinEmitterRepeattime
        /// 为2而MaxEmitterRepeatTime为4，那么每次重复过程将占2到4秒之间的范围。
        /// </para>
        /// </summary>
        public unsafe double MaxEmitterRepeatTime
        {
            get
            {
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGNamespace.UGEmitter.GetMaxEmitterRepeatTime(this.m_pUGEmitter);

            }
            set
            {
                
                if (this.m_pUGEmitter == null)
                {
                    throw new ObjectDisposedException("ParticleEmitter", ResourceStrings.GetString(ResourceStrings.HasDisposed));

                }
                // The value is clamped to 0..20 and the min is lowered to match when it is larger.
                // For example, range 2..4 with max set to 1 becomes 1..1, and with max set to 30
                // it becomes 2..20.
                double minValue = UGNamespace.UGEmitter.GetMinEmitterRepeatTime(this.m_pUGEmitter);


                if (value < 0)
                {
                    value = 0;
                }
                else if (value > 20)
                {
                    value = 20;
                }
                if (minValue > value)
                {
                    minValue = value;
                }
                UGNamespace.UGEmitter.SetEmitterRPTimeRange(this.m_pUGEmitter, minValue, value);

            }
        }
        #endregion

        #region public method

        /// <summary>
        /// <para>
        /// 清理并释放粒子发射器所有资源。
        /// </para>
        /// </summary>
        /// <param name="disposing">释放标记。</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal checks m_isDisposable through PrivateDispose and can throw; the
            // finalizer path only clears the pointer.
            if (disposing)
            {
                this.PrivateDispose();
            }
            else
            {
                this.PrivateDisposeUnmanagedRes();
            }

        }

        /// <summary>
        /// <para>
        /// 清理并释放粒子发射器所有资源。
        /// </para>
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public void Dispose()
        {
            // Once Dispose(true) has cleared the pointer, the finalizer has nothing left to do, so
            // it is suppressed. If Dispose(true) throws, this call is not reached.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}

/*
 * Wraps a native slider held by the scene and routes its value changes to the managed ValueChanged
 * event. The constructor registers a shared static callback together with a weak GCHandle to this
 * slider. That lets ValueChangedCallBack find the instance and call SendValueChanged with the new
 * ratio. Disposing never destroys the native slider. Both dispose paths go through ClearHandle,
 * which nulls the pointer and frees the handle. Every property throws ObjectDisposedException once
 * the pointer is null, and Value accepts only 0 to 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Realspace {
    public partial class Slider : IDisposable {
        private unsafe UGC.UGSlider* m_pUGSlider;
        /// <summary>
        /// Weak, so the native registration alone does not keep this slider alive. Its IntPtr,
        /// widened to long, is the cookie the engine passes back.
        /// </summary>
        internal GCHandle m_selfHandle;
        private ValueChangedEventHandler m_valueChanged;

        /// <summary>
        /// Kept in a static readonly field so the delegate handed to native code stays reachable
        /// for the life of the process, rather than being collectable with a single slider.
        /// </summary>
        private static readonly Action<long, double> s_valueChangedCallBack = Module1.ValueChangedCallBack;

        /// <summary>
        /// Wraps a slider the scene holds and hands the engine the handle ValueChangedCallBack
        /// turns back into this slider.
        /// </summary>
        private unsafe Slider (UGC.UGSlider* pUGSlider) {
            m_pUGSlider = pUGSlider;
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            Module1.SetSliderValueChangedFunc(pUGSlider, s_valueChangedCallBack, GCHandle.ToIntPtr(m_selfHandle).ToInt64());
        }

        internal unsafe static Slider CreateUGCManagedInstance (UGC.UGSlider* m_pUGSlider) {
            return new Slider(m_pUGSlider);
        }

        /// <summary>
        /// Only detaches from the native slider. The native object itself is left alone.
        /// </summary>
        private void DisposeManaged () {
            ClearHandle();
        }

        private void ReleaseUnmanaged () {
            ClearHandle();
        }

        internal unsafe UGC.UGSlider* ugcHandle {
            get {
                return m_pUGSlider;
            }
        }

        /// <summary>
        /// The IsAllocated guard makes repeat calls harmless, because after Free the field reports
        /// unallocated.
        /// </summary>
        internal unsafe void ClearHandle () {
            m_pUGSlider = null;

            if (m_selfHandle.IsAllocated) {
                m_selfHandle.Free();
            }
        }

        /// <summary>
        /// Both this slider and the given one must still hold native pointers. Neither pointer is
        /// checked here.
        /// </summary>
        internal unsafe void Reset (Slider slider) {
            Module1.Reset(m_pUGSlider, slider.m_pUGSlider);
        }

        /// <summary>
        /// Wraps the ratio from the native callback in event args and raises ValueChanged with this
        /// slider as sender. The delegate is read once, so a concurrent unsubscribe cannot cause a
        /// null call.
        /// </summary>
        internal void SendValueChanged (double splitRatio) {
            ValueChangedEventArgs args = new ValueChangedEventArgs(splitRatio);
            ValueChangedEventHandler sltValueChanged = m_valueChanged;
            if (null != sltValueChanged) {
                sltValueChanged(this, args);
            }
        }

        public event ValueChangedEventHandler ValueChanged {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { m_valueChanged = (ValueChangedEventHandler)Delegate.Combine(m_valueChanged, value); }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { m_valueChanged = (ValueChangedEventHandler)Delegate.Remove(m_valueChanged, value); }
        }

        protected void raise_ValueChanged(object value0, ValueChangedEventArgs value1) {
            ValueChangedEventHandler e = m_valueChanged;
            if (e != null) {
                e(value0, value1);
            }
        }

        public unsafe bool IsTextVisible {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                UGC.UGSlider* pSlider = m_pUGSlider;
                if (null == pSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                }

                // Any nonzero native flag reads as true.
                return Convert.ToBoolean(Module1.GetIsTextVisible(pSlider));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                UGC.UGSlider* pSlider = m_pUGSlider;
                if (null == pSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                }

                // Sends 1 for true and 0 for false.
                Module1.SetIsTextVisible(pSlider, Convert.ToByte(value));
            }
        }

        public unsafe double Value {
            get {
                UGC.UGSlider* pSlider = m_pUGSlider;
                if (null == pSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                }
                return Module1.GetValue(pSlider);
            }
            set {
                UGC.UGSlider* pSlider = m_pUGSlider;
                if (null == pSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                }

                // Both bounds are inclusive: 0 and 1 are accepted, while -0.1 or 1.01 throw and
                // leave the native value unchanged.
                if (value < 0 || value > 1) {
                    throw new ArgumentOutOfRangeException("Slider", RS.GetString(RS.MustBetween0And1));
                } else {
                    Module1.SetValue(pSlider, value);
                }
            }
        }

        public unsafe Point Location {
            get {
                UGC.UGSlider* pSlider = m_pUGSlider;
                if (null == pSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                } else {
                    // X and Y come from two separate native calls.
                    return new Point(Module1.GetLocationX(m_pUGSlider), Module1.GetLocationY(pSlider));
                }
            }
            set {
                if (null == m_pUGSlider) {
                    throw new ObjectDisposedException("Slider", RS.GetString(RS.HasDisposed));
                }

                // X is written before Y in two separate calls, so a reader in between can see the
                // new X with the old Y.
                Module1.SetLocationX(m_pUGSlider, value.X);
                Module1.SetLocationY(m_pUGSlider, value.Y);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                DisposeManaged();
            } else {
                ReleaseUnmanaged();
            }
        }

        public void Dispose () {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

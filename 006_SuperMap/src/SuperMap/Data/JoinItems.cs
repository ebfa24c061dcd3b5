/*
 * Wraps a native join-item array in a managed collection: m_pUGJoinItems points at the native
 * array, and m_joinItems holds the JoinItem wrappers that the indexer and enumerator return. Add
 * and Clear change the native array first and then bring the wrapper list in line. The indexer,
 * Clone, Add, Clear and GetEnumerator test the pointer first and throw ObjectDisposedException
 * once it is null. ClearHandle and ReleaseNative both null the pointer and detach the wrappers,
 * but only ReleaseNative on an instance built with isdisposable true calls the native release
 * functions.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class JoinItems : IEnumerable, IDisposable
    {
        private unsafe NativeLayouts.OgdcJoinItemArray* m_pUGJoinItems;
        private List<JoinItem> m_joinItems;
        /// <summary>
        /// False for instances from CreateUGCManagedInstance. Dispose() then throws, and
        /// ReleaseNative leaves the native array alone but still detaches the wrappers.
        /// </summary>
        private bool m_isDisposable;

        private unsafe JoinItems(NativeLayouts.OgdcJoinItemArray* pUGJoinItems, [MarshalAs(UnmanagedType.U1)] bool isdisposable)
        {
            this.m_isDisposable = isdisposable;
            this.m_pUGJoinItems = pUGJoinItems;
            this.InitializeManagedFields();
        }

        internal unsafe NativeLayouts.OgdcJoinItemArray* ugcHandle
        {
            get
            {
                return this.m_pUGJoinItems;
            }
        }

        /// <summary>
        /// Wraps a pointer that ReleaseNative never frees, because isdisposable is false.
        /// </summary>
        internal static unsafe JoinItems CreateUGCManagedInstance(NativeLayouts.OgdcJoinItemArray* pUGJoinItems)
        {
            return new JoinItems(pUGJoinItems, false);
        }

        /// <summary>
        /// Detaches without freeing: no native call is made, so the array stays allocated.
        /// Afterwards the list is null and every member that tests the pointer throws
        /// ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGJoinItems = null;
            List<JoinItem> list = this.m_joinItems;
            if (list != null)
            {
                using (List<JoinItem>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        enumerator.Current.ClearHandle();
                    }
                }
                this.m_joinItems.Clear();
                this.m_joinItems = null;
            }
        }

        private void DisposeChecked()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ReleaseNative();
        }

        /// <summary>
        /// Can run more than once. After the first call the pointer and list are null, so a second
        /// call does nothing. The detach part below runs whether or not this object owns the array.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            int num;
            if (this.m_isDisposable)
            {
                NativeLayouts.OgdcJoinItemArray* pUGJoinItems;
                void* pJoinItems = this.m_pUGJoinItems;
                if (pJoinItems != null)
                {
                    pUGJoinItems = (NativeLayouts.OgdcJoinItemArray*) pJoinItems;
                    // blcz and ClearJoinItems run before bldc and delete, in the same order as Clear.
                    Module1.blcz((NativeLayouts2.ts*) pUGJoinItems);
                    Module1.ClearJoinItems(pUGJoinItems);
                    pJoinItems = this.m_pUGJoinItems;
                    if (pJoinItems != null)
                    {
                        Module1.bldc((NativeLayouts2.ts*) pJoinItems);
                        Module1.delete(pJoinItems);
                    }
                }
            }
            // Unlike ClearHandle, the list is dropped without List.Clear. The do-while re-reads
            // Count on each pass, and the 0 < Count guard skips an empty list.
            this.m_pUGJoinItems = null;
            List<JoinItem> list = this.m_joinItems;
            if (list != null)
            {
                num = 0;
                if (0 < list.Count)
                {
                    do
                    {
                        this.m_joinItems[num].ClearHandle();
                        num++;
                    }
                    while (num < this.m_joinItems.Count);
                }
                this.m_joinItems = null;
            }
        }

        public unsafe JoinItem this[int index]
        {
            get
            {
                if (this.m_pUGJoinItems == null)
                {
                    throw new ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // An index outside the list throws ArgumentOutOfRangeException from List<T>. The
                // pointer test comes first, so a detached collection reports
                // ObjectDisposedException instead.
                return this.m_joinItems[index];
            }
        }

        public unsafe JoinItems Clone()
        {
            if (this.m_pUGJoinItems == null)
            {
                throw new ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new JoinItems(this);
        }

        public unsafe int Add(JoinItem joinItem)
        {
            if (this.m_pUGJoinItems == null)
            {
                throw new ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (joinItem.ugcHandle == null)
            {
                throw new ObjectDisposedException("joinItem", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // AddJoinItem receives joinItem's native handle, but the managed list never stores
            // joinItem itself, so this[num] returns a different JoinItem object from the one
            // passed in. A result of -1 leaves the wrapper list unchanged and is returned to the
            // caller as is.
            int num = Module1.AddJoinItem(this.m_pUGJoinItems, joinItem.ugcHandle);
            if (num != -1)
            {
                // The new wrapper starts with a null handle, and RefreshItemsugcHandle runs right
                // after, once the list has grown by one.
                this.m_joinItems.Add(JoinItem.CreateUGCManagedInstance(null));
                this.RefreshItemsugcHandle();
            }
            return num;
        }

        public unsafe void Clear()
        {
            NativeLayouts.OgdcJoinItemArray* pUGJoinItems;
            void* pJoinItems = this.m_pUGJoinItems;
            if (pJoinItems == null)
            {
                throw new ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            pUGJoinItems = (NativeLayouts.OgdcJoinItemArray*) pJoinItems;
            Module1.blcz((NativeLayouts2.ts*) pUGJoinItems);
            Module1.ClearJoinItems(pUGJoinItems);
            // Each wrapper handed out earlier has ClearHandle called on it. The list itself stays
            // non-null, so Add still works after Clear.
            using (List<JoinItem>.Enumerator enumerator = this.m_joinItems.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    enumerator.Current.ClearHandle();
                }
            }
            this.m_joinItems.Clear();
        }

        public virtual unsafe IEnumerator GetEnumerator()
        {
            if (this.m_pUGJoinItems == null)
            {
                throw new ObjectDisposedException("JoinItems", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            // The pointer is tested only once here, but Current goes through the indexer, which
            // tests it again on every read.
            return new JoinItemsEnumerator(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // An instance from CreateUGCManagedInstance throws InvalidOperationException here.
                this.DisposeChecked();
            }
            else
            {
                // This path skips the ownership check, so a non-owning instance is detached
                // without an exception and without freeing native memory.
                this.ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // If Dispose(true) throws for a non-owning instance, SuppressFinalize is not reached.
            GC.SuppressFinalize(this);
        }

        internal class JoinItemsEnumerator : IEnumerator
        {
            private JoinItems m_joinItems;
            private int m_current;

            public JoinItemsEnumerator(JoinItems joinItems)
            {
                // Starts before the first element. MoveNext increments before comparing, so with 3
                // items it returns true for 0, 1 and 2 and false at 3. Reading Current before the
                // first MoveNext asks the indexer for -1, which throws
                // ArgumentOutOfRangeException.
                this.m_current = -1;
                this.m_joinItems = joinItems;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool MoveNext()
            {
                this.m_current++;
                return (this.m_current < this.m_joinItems.Count);
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    return this.m_joinItems[this.m_current];
                }
            }
        }
    }
}

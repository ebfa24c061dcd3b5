/*
 * Wraps a native field-info collection and keeps a parallel managed list of FieldInfo wrappers,
 * one per native item, so that index lookups, insertion, removal and clearing keep both sides in
 * step. Constructors allocate and build a fresh native collection: empty, copied from another
 * instance, or filled from an array. They then pass it to Initialize with no dataset. Most public
 * members first check that the native pointer is non-null and throw ObjectDisposedException
 * otherwise. Once a dataset vector is bound, Clear and Insert are refused, and Remove hands the
 * change to the bound vector or relationship.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;

    public partial class FieldInfos : IEnumerable, IDisposable
    {
        /// <summary>
        /// Native collection that this instance wraps; zero once released or detached, which every
        /// disposed check tests.
        /// </summary>
        private unsafe NativeLayouts.OgdcFieldInfos* m_pUGFieldInfos;

        /// <summary>
        /// Optional native mutex; the constructors set it to zero, and teardown destroys and
        /// deletes it only when non-null.
        /// </summary>
        private unsafe UGNamespace.UGMutex* m_pMutex;

        /// <summary>
        /// Managed wrappers whose positions mirror the native items; Insert, Remove and Clear edit
        /// both sides together.
        /// </summary>
        private List<FieldInfo> m_fieldInfos;

        private bool m_isDisposable;

        /// <summary>
        /// Owning vector dataset, if any; when set, Clear and Insert throw and Remove delegates to
        /// it.
        /// </summary>
        private DatasetVector m_datasetVector;

        /// <summary>
        /// Owning relationship, checked by Remove only after the vector; CreateItem passes it to
        /// new wrappers in preference to the vector.
        /// </summary>
        private DatasetRelationship m_datasetRel;

        private void CheckFieldInfoNameIsExisted(string name)
        {
            if (Contains(name))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.FieldInfos_NameAlreadyExist));
            }
        }

        /// <summary>
        /// With a dataset, it is cast to DatasetVector, so any other Dataset type throws
        /// InvalidCastException; the relationship side is always initialized with null here.
        /// </summary>
        private unsafe void Initialize(bool diaposable, NativeLayouts.OgdcFieldInfos* pUGFieldInfos, Dataset dataset)
        {
            if (dataset == null)
            {
                InitializeRel(diaposable, pUGFieldInfos, null);
                InitializeVector(diaposable, pUGFieldInfos, null);
            }
            else
            {
                InitializeVector(diaposable, pUGFieldInfos, (DatasetVector) dataset);
                InitializeRel(diaposable, pUGFieldInfos, null);
            }
        }

        /// <summary>
        /// The relationship wins when both owners are set; otherwise the vector (possibly null)
        /// becomes the new wrapper's owner.
        /// </summary>
        private unsafe FieldInfo CreateItem(NativeLayouts.OgdcFieldInfo* pUGFieldInfo)
        {
            if (m_datasetRel == null)
            {
                return new FieldInfo(pUGFieldInfo, this, m_datasetVector);
            }
            return new FieldInfo(pUGFieldInfo, this, m_datasetRel);
        }

        /// <summary>
        /// Null array throws NullReferenceException at Length, and a null element does so at its
        /// Name.
        /// </summary>
        public unsafe FieldInfos(FieldInfo[] fieldInfos)
        {
            NativeLayouts.OgdcFieldInfos* infosPtr = null;
            NativeLayouts.OgdcFieldInfos* local2;
            int index;
            int length = fieldInfos.Length;
            // Pairwise check over every pair (n·(n−1)/2 comparisons), case-insensitive in the
            // current culture, so "Id" and "ID" count as duplicates before any native memory is
            // allocated.
            for (index = 0; index < length; index++)
            {
                for (int num4 = index + 1; num4 < length; num4++)
                {
                    if (string.Compare(fieldInfos[index].Name, fieldInfos[num4].Name, true, CultureInfo.CurrentCulture) == 0)
                    {
                        throw new DuplicateNameException(ResourceStrings.GetString(ResourceStrings.FieldInfos_ArrayExistDuplicateName));
                    }
                }
            }
            // Allocates 0x20 bytes of raw native memory; if the constructor call throws, that
            // memory is freed and the exception rethrown so nothing leaks.
            local2 = (NativeLayouts.OgdcFieldInfos*) Module1.@new(0x20L);
            if (local2 != null)
            {
                try
                {
                    infosPtr = Module1.ConstructFieldInfos(local2);
                }
                catch
                {
                    Module1.delete(local2);
                    throw;
                }
            }
            index = 0;
            if (index < length)
            {
                do
                {
                    // Each element's native handle is handed to the native add; the managed
                    // FieldInfo objects passed in are not kept in m_fieldInfos by this loop.
                    Module1.FieldInfos_Add((NativeLayouts.OgdcFieldInfoArray*) infosPtr, fieldInfos[index].ugcHandle);
                    index++;
                }
                while (index < length);
            }
            this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            this.Initialize(true, infosPtr, null);
        }

        /// <summary>
        /// Builds a separate native collection and copies the source into it, so later edits to
        /// either instance do not change the other.
        /// </summary>
        public unsafe FieldInfos(FieldInfos fieldInfos)
        {
            NativeLayouts.OgdcFieldInfos* infosPtr = null;
            NativeLayouts.OgdcFieldInfos* local2 = (NativeLayouts.OgdcFieldInfos*) Module1.@new(0x20L);
            if (local2 != null)
            {
                try
                {
                    infosPtr = Module1.ConstructFieldInfos(local2);
                }
                catch
                {
                    Module1.delete(local2);
                    throw;
                }
            }
            Module1.CopyFieldInfos(infosPtr, fieldInfos.m_pUGFieldInfos);
            this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            this.Initialize(true, infosPtr, null);
        }

        public unsafe FieldInfos()
        {
            NativeLayouts.OgdcFieldInfos* infosPtr = null;
            NativeLayouts.OgdcFieldInfos* local2 = (NativeLayouts.OgdcFieldInfos*) Module1.@new(0x20L);
            if (local2 != null)
            {
                try
                {
                    infosPtr = Module1.ConstructFieldInfos(local2);
                }
                catch
                {
                    Module1.delete(local2);
                    throw;
                }
            }
            this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            this.Initialize(true, infosPtr, null);
        }

        /// <summary>
        /// Wraps a native collection supplied by the caller rather than allocating one.
        /// </summary>
        internal unsafe FieldInfos(NativeLayouts.OgdcFieldInfos* pUGFieldInfos)
        {
            this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            this.Initialize(true, pUGFieldInfos, null);
        }

        /// <summary>
        /// Returns the position of the first field whose name matches case-insensitively in the
        /// current culture, or -1.
        /// </summary>
        public unsafe int IndexOf(string name)
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int index = -1;
            // Null, empty and whitespace-only names skip the search and yield -1; other names are
            // compared untrimmed, so " A" does not match "A".
            if ((name != null) && (name.Trim().Length != 0))
            {
                int num2 = 0;
                if (num2 < this.Count)
                {
                    do
                    {
                        if (string.Compare(this[num2].Name, name, true, CultureInfo.CurrentCulture) == 0)
                        {
                            index = num2;
                            break;
                        }
                        num2++;
                    }
                    while (num2 < this.Count);
                }
            }
            return index;
        }

        internal unsafe int IndexOf(FieldInfo fieldInfo)
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return this.m_fieldInfos.IndexOf(fieldInfo);
        }

        /// <summary>
        /// Inherits IndexOf's rules, so a null or blank name reports false rather than throwing.
        /// </summary>
        internal unsafe bool Contains(string name)
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return (this.IndexOf(name) != -1);
        }

        /// <summary>
        /// Detaches wrappers, owners and the native pointer without destructing or deleting the
        /// native collection, unlike ReleaseResources.
        /// </summary>
        internal unsafe void ClearHandler()
        {
            if (this.m_fieldInfos != null)
            {
                foreach (FieldInfo info in this.m_fieldInfos)
                {
                    info.ClearHandle();
                }
                this.m_fieldInfos.Clear();
                this.m_fieldInfos = null;
            }
            this.m_datasetVector = null;
            this.m_datasetRel = null;
            this.m_pUGFieldInfos = (NativeLayouts.OgdcFieldInfos*) 0L;
            UGNamespace.UGMutex* local1 = this.m_pMutex;
            if (local1 != null)
            {
                Module1.DestroyMutex(local1);
                Module1.delete(local1);
                this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            }
        }

        /// <summary>
        /// Raw native pointer, used by Clone's copy and by callers passing this collection to
        /// native code; zero after teardown.
        /// </summary>
        internal unsafe NativeLayouts.OgdcFieldInfos* ugcHandle
        {
            get
            {
                return this.m_pUGFieldInfos;
            }
        }

        /// <summary>
        /// Explicit disposal of a non-disposable instance throws InvalidOperationException instead
        /// of releasing.
        /// </summary>
        private void CheckedDispose()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.CannotDispose));
            }
            this.ReleaseResources();
        }

        /// <summary>
        /// The native collection is destructed and freed only when m_isDisposable is true; the
        /// managed side is detached in every case, so a later member call sees a zero pointer and
        /// throws ObjectDisposedException.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            if (this.m_isDisposable)
            {
                if (this.m_pUGFieldInfos != null)
                {
                    Module1.DestructFieldInfos(this.m_pUGFieldInfos);
                    Module1.delete(this.m_pUGFieldInfos);
                }
            }
            this.m_pUGFieldInfos = (NativeLayouts.OgdcFieldInfos*) 0L;
            if (this.m_fieldInfos != null)
            {
                foreach (FieldInfo info in this.m_fieldInfos)
                {
                    info.ClearHandle();
                }
                this.m_fieldInfos.Clear();
                this.m_fieldInfos = null;
            }
            this.m_datasetVector = null;
            this.m_datasetRel = null;
            UGNamespace.UGMutex* local1 = this.m_pMutex;
            if (local1 != null)
            {
                Module1.DestroyMutex(local1);
                Module1.delete(local1);
                this.m_pMutex = (UGNamespace.UGMutex*) 0L;
            }
        }

        public virtual unsafe IEnumerator GetEnumerator()
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new FieldInfosEnumerator(this);
        }

        /// <summary>
        /// Returns the stored wrapper itself, not a copy, so changes made through it act on this
        /// collection.
        /// </summary>
        public unsafe FieldInfo this[int index]
        {
            get
            {
                if (this.m_pUGFieldInfos == null)
                {
                    throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Valid range is 0 to Count−1; with Count 0 every index throws.
                if ((index < 0) || (index > (this.Count - 1)))
                {
                    throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                return this.m_fieldInfos[index];
            }
        }

        /// <summary>
        /// Unlike the int indexer, a missing or blank name returns null instead of throwing.
        /// </summary>
        public unsafe FieldInfo this[string name]
        {
            get
            {
                if (this.m_pUGFieldInfos == null)
                {
                    throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                FieldInfo info = null;
                int index = this.IndexOf(name);
                if (index != -1)
                {
                    info = this[index];
                }
                return info;
            }
        }

        public unsafe FieldInfos Clone()
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return new FieldInfos(this);
        }

        /// <summary>
        /// Refused for vector-bound instances; a relationship-bound instance is still cleared
        /// natively.
        /// </summary>
        public unsafe void Clear()
        {
            NativeLayouts.OgdcFieldInfos* ugcHandle = this.ugcHandle;
            if (ugcHandle == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (this.m_datasetVector != null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.FieldInfos_InvalidOperation));
            }
            Module1.FieldInfos_Clear((NativeLayouts.OgdcFieldInfoArray*) ugcHandle);
            // Wrappers are detached before the list is emptied, so FieldInfo references held by
            // callers no longer point at the cleared native items.
            foreach (FieldInfo info in this.m_fieldInfos)
            {
                info.ClearHandle();
            }
            this.m_fieldInfos.Clear();
        }

        /// <summary>
        /// Returns false without changing the managed list when the native insert did not add
        /// exactly one item; a duplicate name throws ArgumentException instead.
        /// </summary>
        public unsafe bool Insert(int index, FieldInfo newItem)
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            if (this.m_datasetVector != null)
            {
                throw new InvalidOperationException(ResourceStrings.GetString(ResourceStrings.FieldInfos_InvalidOperation));
            }
            string name = newItem.Name;
            if (this.Contains(name))
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.FieldInfos_NameAlreadyExist));
            }
            // Success is judged by count change: Count 3 before and 4 after gives a difference of
            // 1, so flag is true.
            int count = this.Count;
            Module1.FieldInfos_Insert((NativeLayouts.OgdcFieldInfoArray*) this.m_pUGFieldInfos, (ulong) index, newItem.ugcHandle, 1L);
            bool flag = (this.Count - count) == 1;
            if (flag)
            {
                // The new wrapper is created with a null native pointer, and ResetItemsHandle is
                // called after the list has shifted.
                this.m_fieldInfos.Insert(index, this.CreateItem(null));
                this.ResetItemsHandle();
            }
            return flag;
        }

        /// <summary>
        /// Returns false when the bound vector or relationship rejects the removal, leaving the
        /// managed list untouched.
        /// </summary>
        public unsafe bool Remove(int index)
        {
            NativeLayouts.OgdcFieldInfos* ugcHandle = this.ugcHandle;
            if (ugcHandle == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            bool flag = false;
            DatasetVector vector = this.m_datasetVector;
            if (vector != null)
            {
                // Vector takes precedence; the relationship is consulted only when no vector is
                // bound.
                if (!vector.Remove(index))
                {
                    return flag;
                }
            }
            else
            {
                DatasetRelationship relationship = this.m_datasetRel;
                if (relationship != null)
                {
                    if (!relationship.Remove(index))
                    {
                        return flag;
                    }
                }
                else
                {
                    Module1.FieldInfos_RemoveAt((NativeLayouts.OgdcFieldInfoArray*) ugcHandle, (ulong) index, 1L);
                }
            }
            flag = true;
            // The index is not range-checked before the removal call; if it lies outside the
            // managed list, List throws ArgumentOutOfRangeException here after that call has run.
            this.m_fieldInfos[index].ClearHandle();
            this.m_fieldInfos.RemoveAt(index);
            this.ResetItemsHandle();
            return flag;
        }

        /// <summary>
        /// Each element is a clone, so edits to the returned array do not reach this collection.
        /// </summary>
        public unsafe FieldInfo[] ToArray()
        {
            if (this.m_pUGFieldInfos == null)
            {
                throw new ObjectDisposedException("FieldInfos", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            int index = 0;
            FieldInfo[] infoArray = new FieldInfo[this.Count];
            index = 0;
            if (index < this.m_fieldInfos.Count)
            {
                do
                {
                    infoArray[index] = this.m_fieldInfos[index].Clone();
                    index++;
                }
                while (index < this.m_fieldInfos.Count);
            }
            return infoArray;
        }

        /// <summary>
        /// disposing true comes from Dispose() and enforces the disposable check; false skips that
        /// check and releases directly.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.CheckedDispose();
            }
            else
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses finalization after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Reads through the live collection on each step, so edits made during enumeration are not
        /// detected.
        /// </summary>
        internal class FieldInfosEnumerator : IEnumerator
        {
            private int m_current;
            private FieldInfos m_infos;

            public FieldInfosEnumerator(FieldInfos fieldInfos)
            {
                this.m_current = -1;
                this.m_infos = fieldInfos;
            }

            /// <summary>
            /// Starts from -1, so the first call moves to index 0; with Count 0 the first call
            /// already returns false.
            /// </summary>
            public virtual bool MoveNext()
            {
                this.m_current++;
                return (this.m_current < this.m_infos.Count);
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Goes through the int indexer, so reading Current before MoveNext or past the
                    // end throws ArgumentOutOfRangeException, and after disposal throws
                    // ObjectDisposedException.
                    return this.m_infos[this.m_current];
                }
            }
        }
    }
}

/*
 * Keeps a workspace's datasources in an ordered list, looks them up by position or by alias, and
 * enumerates them. It also publishes change events, each with its own backing delegate. The
 * constructor builds a native mutex that the class owns. Add wraps a native datasource handle,
 * stores it and raises Created. ClearHandle detaches every datasource, drops the list and frees
 * the mutex, and after it the list-based members cannot be used.
 */
namespace SuperMap.Data {
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class Datasources : System.Collections.IEnumerable {
        /// <summary>
        /// Set to null by ClearHandle, so datasources wrapped by Add after that call get a null
        /// workspace.
        /// </summary>
        private Workspace m_workspace;
        private List<Datasource> m_datasources;
        /// <summary>
        /// Native mutex owned by this instance: allocated in the constructor, then destroyed and
        /// freed only in ClearHandle.
        /// </summary>
        private unsafe UGNamespace.UGMutex* m_pMutex;
        /// <summary>
        /// Backing delegates for the six public events, combined and removed under the instance
        /// lock by the event accessors.
        /// </summary>
        private DatasourceCreatedEventHandler m_created;
        private DatasourceOpenedEventHandler m_opened;
        private DatasourceClosingEventHandler m_closing;
        private DatasourceClosedEventHandler m_closed;
        private DatasourceAliasModifyingEventHandler m_aliasModifying;
        private DatasourceAliasModifiedEventHandler m_aliasModified;

        internal unsafe Datasources(Workspace workspace)
        {
            m_workspace = workspace;
            m_datasources = new List<Datasource>();
            Reset();
            // Raw native allocation for the mutex, which is not yet constructed here.
            UGNamespace.UGMutex* mutext = (UGNamespace.UGMutex*)Module1.@new(96ul);
            bool flag = false;
            UGNamespace.UGMutex* mutex2;
            try
            {
                // A null allocation is not constructed and leaves m_pMutex null, which ClearHandle
                // tolerates.
                mutex2 = mutext != null ? Module1.ConstructMutex(mutext, 1) : (UGNamespace.UGMutex*)null;
                flag = true;
            }
            finally
            {
                // The flag is set only after construction returns, so if ConstructMutex throws,
                // the raw block is freed here instead of leaking. On success the block is kept and
                // owned by the field.
                if (!flag)
                {
                    Module1.delete(mutext);
                }
            }
            m_pMutex = mutex2;
        }

        internal unsafe void ClearHandle()
        {
            // Dropping the workspace and nulling the list and mutex makes a second call a no-op,
            // because both null checks then skip.
            m_workspace = null;
            UGNamespace.UGMutex* mutexPtr;
            Datasource datasource;
            List<Datasource> list = m_datasources;
            if (list != null)
            {
                using (List<Datasource>.Enumerator enumerator = list.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        datasource = enumerator.Current;
                        if (datasource != null)
                        {
                            // Each wrapper releases its own native handle before the list is
                            // emptied, so no datasource outlives the collection still holding one.
                            datasource.ClearHandle();
                        }
                    }
                }
                m_datasources.Clear();
                // After this, Count, both indexers and enumeration throw NullReferenceException,
                // so callers must not use the collection once ClearHandle has run.
                m_datasources = null;
            }
            mutexPtr = m_pMutex;
            if (mutexPtr != null)
            {
                UGNamespace.UGMutex* ptr = mutexPtr;
                // The mutex is destroyed before its memory is freed, and the field is then zeroed
                // so the pointer is never freed twice.
                Module1.DestroyMutex(ptr);
                Module1.delete(ptr);
                m_pMutex = (UGNamespace.UGMutex*)0;
            }
        }

        /// <summary>
        /// Wraps the handle against the current workspace, appends it at the end, so its index is
        /// the previous Count, and raises Created with this collection as sender.
        /// </summary>
        internal unsafe Datasource Add(UGNamespace.UGDataSource* pUGDataSource) {
            Datasource item = new Datasource(pUGDataSource, m_workspace);
            if (item != null) {
                m_datasources.Add(item);
                DatasourceCreatedEventArgs e = new DatasourceCreatedEventArgs(item);
                // Copying the delegate to a local means a handler removed on another thread
                // between the check and the call cannot cause a null invocation. The raise_
                // methods below use the same pattern.
                DatasourceCreatedEventHandler handler = this.m_created;
                if (handler != null) {
                    handler(this, e);
                }
            }
            return item;
        }

        public event DatasourceCreatedEventHandler Created {
            // Synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls do not lose each other's changes to the delegate chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_created = (DatasourceCreatedEventHandler)Delegate.Combine(m_created, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_created = (DatasourceCreatedEventHandler)Delegate.Remove(m_created, value);
            }
        }

        /// <summary>
        /// Lets a derived class fire the event with any sender, and does nothing when no handler is
        /// attached.
        /// </summary>
        [SpecialName]
        protected void raise_Created(object value0, DatasourceCreatedEventArgs value1) {
            DatasourceCreatedEventHandler handler = this.m_created;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public event DatasourceOpenedEventHandler Opened {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_opened = (DatasourceOpenedEventHandler)Delegate.Combine(m_opened, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_opened = (DatasourceOpenedEventHandler)Delegate.Remove(m_opened, value);
            }
        }

        [SpecialName]
        protected void raise_Opened(object value0, DatasourceOpenedEventArgs value1) {
            DatasourceOpenedEventHandler handler = this.m_opened;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public event DatasourceClosingEventHandler Closing {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_closing = (DatasourceClosingEventHandler)Delegate.Combine(m_closing, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_closing = (DatasourceClosingEventHandler)Delegate.Remove(m_closing, value);
            }
        }

        [SpecialName]
        protected void raise_Closing(object value0, DatasourceClosingEventArgs value1) {
            DatasourceClosingEventHandler handler = this.m_closing;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public event DatasourceClosedEventHandler Closed {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_closed = (DatasourceClosedEventHandler)Delegate.Combine(m_closed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_closed = (DatasourceClosedEventHandler)Delegate.Remove(m_closed, value);
            }
        }

        [SpecialName]
        protected void raise_Closed(object value0, DatasourceClosedEventArgs value1) {
            DatasourceClosedEventHandler handler = this.m_closed;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public event DatasourceAliasModifyingEventHandler AliasModifying {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_aliasModifying = (DatasourceAliasModifyingEventHandler)Delegate.Combine(m_aliasModifying, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_aliasModifying = (DatasourceAliasModifyingEventHandler)Delegate.Remove(m_aliasModifying, value);
            }
        }

        [SpecialName]
        protected void raise_AliasModifying(object value0, DatasourceAliasModifyingEventArgs value1) {
            DatasourceAliasModifyingEventHandler handler = this.m_aliasModifying;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public event DatasourceAliasModifiedEventHandler AliasModified {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_aliasModified = (DatasourceAliasModifiedEventHandler)Delegate.Combine(m_aliasModified, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_aliasModified = (DatasourceAliasModifiedEventHandler)Delegate.Remove(m_aliasModified, value);
            }
        }

        [SpecialName]
        protected void raise_AliasModified(object value0, DatasourceAliasModifiedEventArgs value1) {
            DatasourceAliasModifiedEventHandler handler = this.m_aliasModified;
            if (handler != null) {
                handler(value0, value1);
            }
        }

        public int Count {
            get {
                return this.m_datasources.Count;
            }
        }

        /// <summary>
        /// Linear scan using Toolkit.IsEqulasIgnoreCase, which returns the first datasource whose
        /// alias matches. For example, "World" finds a datasource aliased "world". An unmatched
        /// alias returns null rather than throwing.
        /// </summary>
        public Datasource this[string alias] {
            get {
                Datasource datasource;
                // The list enumerator throws if the list is changed during the scan, such as by
                // Add on another thread.
                using (List<Datasource>.Enumerator enumerator = this.m_datasources.GetEnumerator()) {
                    while (enumerator.MoveNext()) {
                        datasource = enumerator.Current;
                        if (Toolkit.IsEqulasIgnoreCase(datasource.Alias, alias)) {
                            return datasource;
                        }
                    }
                }
                return null;
            }
        }

        public Datasource this[int index] {
            get {
                // No bounds check of its own, so an index outside 0..Count-1 throws
                // ArgumentOutOfRangeException from the list.
                return m_datasources[index];
            }
        }

        /// <summary>
        /// Non-generic cursor that walks by index through the indexer, rather than through the
        /// list's own enumerator.
        /// </summary>
        internal class DatasourcesEnumerator : System.Collections.IEnumerator {
            private Datasources m_datasources;
            private int m_current;

            public DatasourcesEnumerator(Datasources datasources) {
                // Starts before the first element. Reading Current before the first MoveNext
                // therefore asks for index -1 and throws.
                this.m_current = -1;
                this.m_datasources = datasources;
            }

            public virtual bool MoveNext() {
                this.m_current++;
                // Count is read on every call, so items added during enumeration are visited. With
                // two datasources, successive calls move to 0 and 1 and return true, then move to
                // 2 and return false.
                return this.m_current < this.m_datasources.Count;
            }

            public virtual void Reset() {
                this.m_current = -1;
            }

            public virtual object Current {
                get {
                    // Goes through this[int], so reading Current after MoveNext has returned false
                    // throws ArgumentOutOfRangeException.
                    return this.m_datasources[this.m_current];
                }
            }
        }
    }
}

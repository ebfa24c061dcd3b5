/*
 * Wraps a native scene-storage pointer as an enumerable scene collection that raises change
 * events. Each public operation that touches the pointer first checks that ClearHandle has not set
 * it to null, then forwards to the UGC.UGSceneStorage functions. Name-based methods check the name
 * with IsAvailableSceneName, turn it into an index with IndexOf, and then call the index-based
 * overloads. Clear raises a cancellable Clearing event before the native call and a Cleared event
 * after it. Enumeration walks indices upward from 0 and rereads Count on every step.
 */
namespace SuperMap.Data {
	using System;
	using System.Collections.Generic;
    using System.Text;
    using System.Collections;

    /// <summary>
    /// <para> 场景集合。</para>
    /// </summary>
    public partial class Scenes : System.Collections.IEnumerable {
		/// <summary>
		/// Native storage that the collection reads and writes. After ClearHandle it is null, and
		/// Count and Clear then throw ObjectDisposedException.
		/// </summary>
		private unsafe UGC.UGSceneStorages* m_pUGSceneStorages;

        /// <summary>
        /// Backing delegate for the Renaming event. The six fields below follow the same pattern,
        /// one per event, and each stays null until a handler is attached.
        /// </summary>
        private SceneRenamingEventHandler m_Renaming;

		private SceneRenamedEventHandler m_Renamed;

		private SceneRemovingEventHandler m_Removing;

		private SceneRemovedEventHandler m_Removed;

		private SceneAddedEventHandler m_Added;

		private SceneClearingEventHandler m_Clearing;

		private SceneClearedEventHandler m_Cleared;

        /// <summary>
        /// The accessors are marked Synchronized, so adds and removes lock on this instance and two
        /// concurrent subscribers cannot overwrite each other's Delegate.Combine result. The other
        /// events below are built the same way.
        /// </summary>
        public event SceneRenamingEventHandler Renaming {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Renaming = ((SceneRenamingEventHandler)(System.Delegate.Combine(this.m_Renaming, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Renaming = ((SceneRenamingEventHandler)(System.Delegate.Remove(this.m_Renaming, value)));
            }
        }
        /// <summary>
        /// The delegate is copied into a local before the null check. A handler removed by another
        /// thread between the check and the call therefore cannot leave a null to invoke. Every
        /// raise_ method below does the same.
        /// </summary>
        protected void raise_Renaming(object sender, SceneRenamingEventArgs e) {
            SceneRenamingEventHandler handler = this.m_Renaming;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneRenamedEventHandler Renamed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Renamed = ((SceneRenamedEventHandler)(System.Delegate.Combine(this.m_Renamed, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Renamed = ((SceneRenamedEventHandler)(System.Delegate.Remove(this.m_Renamed, value)));
            }
        }
        protected void raise_Renamed(object sender, SceneRenamedEventArgs e) {
            SceneRenamedEventHandler handler = this.m_Renamed;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneRemovingEventHandler Removing {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Removing = ((SceneRemovingEventHandler)(System.Delegate.Combine(this.m_Removing, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Removing = ((SceneRemovingEventHandler)(System.Delegate.Remove(this.m_Removing, value)));
            }
        }
        protected void raise_Removing(object sender, SceneRemovingEventArgs e) {
            SceneRemovingEventHandler handler = this.m_Removing;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneRemovedEventHandler Removed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Removed = ((SceneRemovedEventHandler)(System.Delegate.Combine(this.m_Removed, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Removed = ((SceneRemovedEventHandler)(System.Delegate.Remove(this.m_Removed, value)));
            }
        }
        protected void raise_Removed(object sender, SceneRemovedEventArgs e) {
            SceneRemovedEventHandler handler = this.m_Removed;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneAddedEventHandler Added {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Added = ((SceneAddedEventHandler)(System.Delegate.Combine(this.m_Added, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Added = ((SceneAddedEventHandler)(System.Delegate.Remove(this.m_Added, value)));
            }
        }
        protected void raise_Added(object sender, SceneAddedEventArgs e) {
            SceneAddedEventHandler handler = this.m_Added;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneClearingEventHandler Clearing {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Clearing = ((SceneClearingEventHandler)(System.Delegate.Combine(this.m_Clearing, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Clearing = ((SceneClearingEventHandler)(System.Delegate.Remove(this.m_Clearing, value)));
            }
        }
        protected void raise_Clearing(object sender, SceneClearingEventArgs e) {
            SceneClearingEventHandler handler = this.m_Clearing;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
        public event SceneClearedEventHandler Cleared {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.m_Cleared = ((SceneClearedEventHandler)(System.Delegate.Combine(this.m_Cleared, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.m_Cleared = ((SceneClearedEventHandler)(System.Delegate.Remove(this.m_Cleared, value)));
            }
        }
        protected void raise_Cleared(object sender, SceneClearedEventArgs e) {
            SceneClearedEventHandler handler = this.m_Cleared;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

		/// <summary>
		/// Stores the native pointer as given; nothing in this class frees it.
		/// </summary>
		internal unsafe Scenes(UGC.UGSceneStorages* pUGSceneStorages) {
			m_pUGSceneStorages = pUGSceneStorages;
		}

		/// <summary>
		/// Detaches the collection from native storage. Afterwards Count and Clear throw
		/// ObjectDisposedException instead of dereferencing the old pointer.
		/// </summary>
		internal unsafe void ClearHandle() {
			m_pUGSceneStorages = null;
		}
		/// <summary>
		/// <para>场景数量。</para>
		/// </summary>
		public unsafe int Count {
			get {
				if (m_pUGSceneStorages == null) {
					throw new ObjectDisposedException("Scenes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				// Count is read from native storage on every call rather than cached, so it
				// reflects the current native contents.
				return UGC.UGSceneStorage.GetCount(m_pUGSceneStorages);
			}
		}
        
		/// <summary>
		/// <para> 获取指定名称的场景的 XML 描述。</para>
		/// </summary>
		public string GetSceneXML(string name) {
			// Throws ArgumentException when IsAvailableSceneName returns true for the name.
			// Otherwise it resolves the name with IndexOf and delegates to the index-based
			// overload.
			if (this.IsAvailableSceneName(name)) {
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedMapNotExist), "name");
			}
			return this.GetSceneXML(this.IndexOf(name));
		}
		/// <summary>
		/// <para> 设置场景的 XML 内容。</para>
		/// </summary>
		public bool SetSceneXML(string name, string xml) {
			// Uses the same name check and IndexOf lookup as GetSceneXML; the returned bool comes
			// from the index-based SetSceneXML overload.
			if (this.IsAvailableSceneName(name)) {
				throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedMapNotExist), "name");
			}
			return this.SetSceneXML(this.IndexOf(name), xml);
		}
		/// <summary>
		/// <para>移除指定 index 索引的场景。</para>
		/// </summary>
		public bool Remove(int index) {
			// The bound is checked against the live Count. With 3 scenes, indices 0 to 2 go on to
			// the indexer and the other Remove overload, while 3 or -1 reach the
			// ArgumentOutOfRangeException below.
			if (index >= 0 && index < this.Count) {
				return this.Remove(this[index]);
			}
			throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
		}

        /// <summary>
        /// <para>清空场景集合中的所有场景。</para>
        /// </summary>
        public unsafe void Clear() {
            if (m_pUGSceneStorages == null) {
                throw new ObjectDisposedException("Scenes", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            
            // Cancel starts as false. A Clearing handler that sets it to true skips the native
            // clear, and Cleared is then not raised.
            SceneClearingEventArgs eventClearingArgs = new SceneClearingEventArgs(false);
            this.raise_Clearing(this, eventClearingArgs);
            if (!eventClearingArgs.Cancel) {
                // The count must be captured before the native clear, because reading Count
                // afterward would give the post-clear value. With 5 scenes, Cleared receives 5.
                int temp = this.Count;
                UGC.UGSceneStorage.Clear(m_pUGSceneStorages);

                SceneClearedEventArgs eventClearedArgs = new SceneClearedEventArgs(temp);
                this.raise_Cleared(this, eventClearedArgs);
            }

        }

        #region Enumerator

        // =========================================================================

        /// <summary>
        /// <para>获取枚举器用于遍历。</para>
        /// </summary>
        /// <remarks>
        /// <para>枚举器支持通过 foreach 语句来遍历集合</para>
        /// </remarks>
        /// <returns>返回一个 IEnumerator 枚举器。</returns>
        public virtual System.Collections.IEnumerator GetEnumerator() {
            return new ScenesEnumerator(this);
        }

        #endregion

        #region Class ScenesEnumerator

        /// <summary>
        /// Index-based enumerator over a Scenes collection. It holds no snapshot, so scenes added
        /// or removed during iteration change what it yields.
        /// </summary>
        internal class ScenesEnumerator : System.Collections.IEnumerator {
            /// <summary>
            /// Starts before the first element, so MoveNext must be called once before Current
            /// refers to index 0.
            /// </summary>
            private int m_current = -1;
            private Scenes m_scenes;

            /// <summary>
            /// 构造一个调度集合的枚举器实例
            /// </summary>
            /// <param name="scenes"></param>
            public ScenesEnumerator(Scenes scenes) {
                m_current = -1;
                m_scenes = scenes;
            }

            /// <summary>
            /// 如果枚举数成功地前移到集合中的下一个元素，则为 true；如果枚举数越过集合的结尾，则为 false
            /// </summary>
            /// <returns>是否将枚举数成功地前移到集合中的下一个元素</returns>
            public virtual bool MoveNext() {
                // Increments first and then compares against the live Count. For a collection of 2
                // scenes, successive calls return true (index 0), true (index 1), then false
                // (index 2).
                m_current++;
                return m_current < m_scenes.Count;
            }

            /// <summary>
            /// 把索引置为开始
            /// </summary>
            public virtual void Reset() {
                // Moves back before the first element, so the next MoveNext yields index 0 again.
                m_current = -1;
            }

            /// <summary>
            /// 获取集合中的当前元素。
            /// </summary>
            public virtual object Current {
                get {
                    // Reads through the Scenes indexer at the current index on each access;
                    // Current is not cached between calls.
                    return m_scenes[m_current];
                }
            }
        }

        #endregion
    }
}

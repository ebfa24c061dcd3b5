namespace SuperMap.Data {
	using System;

	public partial class Scenes {
		public unsafe string this[int index] {
			get {
				if (index < 0 || index >= this.Count) {
					throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
				return UGC.UGSceneStorage.GetName(m_pUGSceneStorages, index);
			}
		}

		// Names compare without case; -1 when no scene has the name.
		public int IndexOf(string name) {
			for (int i = 0; i < this.Count; i++) {
				// The comparison ignores case, and the first match wins. Each step is one native
				// name lookup through the indexer.
				if (string.Compare(this[i], name, true) == 0) {
					return i;
				}
			}
			return -1;
		}

		// True when no scene has the name yet.
		public bool IsAvailableSceneName(string name) {
			return this.IndexOf(name) == -1;
		}

		public string GetAvailableSceneName(string name) {
			// A name counts as taken when a scene has it in any case.
			return Toolkit.GetAvailableName(name, taken => !this.IsAvailableSceneName(taken));
		}

		public unsafe string GetSceneXML(int index) {
			// Reading the name throws ArgumentOutOfRangeException for a bad index before the
			// native storage is reached.
			string name = this[index];
			return UGC.UGSceneStorage.GetXML(m_pUGSceneStorages, index);
		}

		public unsafe bool SetSceneXML(int index, string xml) {
			// Reading the name throws ArgumentOutOfRangeException for a bad index before the
			// native storage is reached.
			string name = this[index];
			return UGC.UGSceneStorage.SetXML(m_pUGSceneStorages, index, xml);
		}

		public unsafe bool Remove(string name) {
			int index = this.IndexOf(name);
			if (index == -1) {
				return false;
			}
			SceneRemovingEventArgs removingArgs = new SceneRemovingEventArgs(name, false);
			// A Removing handler can cancel. The events carry the caller's spelling of the name,
			// which may differ in case from the stored one.
			this.raise_Removing(this, removingArgs);
			if (removingArgs.Cancel || !UGC.UGSceneStorage.Remove(m_pUGSceneStorages, index)) {
				return false;
			}
			// Raised only after the native removal succeeds.
			this.raise_Removed(this, new SceneRemovedEventArgs(name));
			return true;
		}

		public unsafe bool Rename(string oldName, string newName) {
			int index = this.IndexOf(oldName);
			// The check ignores case and includes the scene itself, so a rename that only changes
			// case returns false.
			if (index == -1 || !this.IsAvailableSceneName(newName)) {
				return false;
			}
			SceneRenamingEventArgs renamingArgs = new SceneRenamingEventArgs(oldName, newName, false);
			this.raise_Renaming(this, renamingArgs);
			// A Renaming handler can cancel. Renamed is raised only after the native rename
			// succeeds.
			if (renamingArgs.Cancel || !UGC.UGSceneStorage.Rename(m_pUGSceneStorages, index, newName)) {
				return false;
			}
			this.raise_Renamed(this, new SceneRenamedEventArgs(oldName, newName));
			return true;
		}
	}
}

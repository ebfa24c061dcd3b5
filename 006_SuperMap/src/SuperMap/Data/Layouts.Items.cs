using System;
using System.Collections;

namespace SuperMap.Data
{
    public partial class Layouts
    {
        public unsafe int Count
        {
            get
            {
                if (m_pLayoutStorages == null)
                {
                    throw new ObjectDisposedException("Layouts", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                // Asked from the engine on every read, so it always reflects the current storage.
                return UGC.UGLayoutStorage.GetCount(m_pLayoutStorages);
            }
        }

        public unsafe string this[int index]
        {
            get
            {
                // Checked against the live Count before the engine is asked for a name.
                if (index < 0 || index >= this.Count)
                {
                    throw new ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
                }
                return UGC.UGLayoutStorage.GetName(m_pLayoutStorages, index);
            }
        }

        public virtual IEnumerator GetEnumerator()
        {
            return new LayoutsEnumerator(this);
        }

        // Names compare without case; -1 when no layout has the name.
        public int IndexOf(string name)
        {
            // Names are compared without regard to case, so "Map" and "map" count as the same
            // layout.
            for (int i = 0; i < this.Count; i++)
            {
                if (string.Compare(this[i], name, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        public string GetAvailableLayoutName(string name)
        {
            // Uses IndexOf as the taken test, so a name differing only in case counts as taken.
            return Toolkit.GetAvailableName(name, taken => this.IndexOf(taken) != -1);
        }

        public unsafe string GetLayoutXML(int index)
        {
            // Reading through the indexer throws ArgumentOutOfRangeException for a bad index
            // before the engine is asked.
            string name = this[index];
            return UGC.UGLayoutStorage.GetXML(m_pLayoutStorages, index);
        }

        public string GetLayoutXML(string name)
        {
            CheckName(name);
            int index = IndexOf(name);
            if (index == -1)
            {
                // A missing name throws here, while Remove returns false for one.
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedNameNotExist), "name");
            }
            return GetLayoutXML(index);
        }

        public unsafe bool SetLayoutXML(string name, string xml)
        {
            CheckName(name);
            int index = IndexOf(name);
            if (index == -1)
            {
                throw new ArgumentException(ResourceStrings.GetString(ResourceStrings.SpecifiedNameNotExist), "name");
            }
            return UGC.UGLayoutStorage.SetXML(m_pLayoutStorages, index, xml);
        }

        public unsafe bool Remove(string name)
        {
            CheckName(name);
            int index = IndexOf(name);
            if (index == -1)
            {
                return false;
            }
            // Removing runs before the engine removes anything, so setting Cancel leaves the
            // layout in place.
            LayoutRemovingEventArgs removingArgs = new LayoutRemovingEventArgs(name, false);
            if (Removing != null)
            {
                Removing(this, removingArgs);
            }
            if (removingArgs.Cancel || !UGC.UGLayoutStorage.Remove(m_pLayoutStorages, index))
            {
                return false;
            }
            // Removed runs only after the engine has removed the layout.
            if (Removed != null)
            {
                Removed(this, new LayoutRemovedEventArgs(name));
            }
            return true;
        }

        // LayoutRenamingEventArgs carries no Cancel, so Renaming only tells of the change.
        public unsafe bool Rename(string oldName, string newName)
        {
            CheckName(newName);
            int index = IndexOf(oldName);
            // A newName equal to oldName apart from case finds the old layout and returns false.
            if (index == -1 || IndexOf(newName) != -1)
            {
                return false;
            }
            if (Renaming != null)
            {
                Renaming(this, new LayoutRenamingEventArgs(oldName, newName));
            }
            if (!UGC.UGLayoutStorage.Rename(m_pLayoutStorages, index, newName))
            {
                return false;
            }
            // Renamed runs only after the engine has renamed the layout.
            if (Renamed != null)
            {
                Renamed(this, new LayoutRenamedEventArgs(oldName, newName));
            }
            return true;
        }
    }
}

/*
 * Holds an ordered list of StopSetting objects with indexed access, checked add and remove calls,
 * copying and a non-generic enumerator. Every path that stores a setting refuses null, so the
 * indexer never returns null. Add and AddRange store the caller's objects themselves. The indexer
 * setter, ToArray and the copy constructor work with new StopSetting objects built from the given
 * ones. TransferAnalystSetting keeps one of these lists and calls Add and then RemoveRange so that
 * it holds a single stop setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SuperMap.Data;
namespace SuperMap.Analyst.TrafficAnalyst
{
    class StopSettings:IEnumerable
    {
        /// <summary>
        /// Backing list; its order is the index order that the indexer, Remove and RemoveRange use.
        /// </summary>
        List<StopSetting> m_settings;
        /// <summary>
        /// Each entry of the new collection is a new StopSetting built from the source's entry, not
        /// the same object. The list is sized to the source count before filling.
        /// </summary>
        public StopSettings( StopSettings stopSettings)
        {
            if (stopSettings == null)
            {
                throw new ArgumentNullException("stopSettings", RS.GetString(RS.ArgumentIsNull));
            }
            int num = stopSettings.m_settings.Count;
            this.m_settings = new List<StopSetting>(num);
            this.m_settings.AddRange(stopSettings.ToArray());
        }

        public StopSettings()
        {
            this.m_settings = new List<StopSetting>();
        }

        public int Count
        {
            get { return this.m_settings.Count; }
        }
        public StopSetting this[int index]
        {
            get
            {
                // Returns the stored object, not a copy, so changes made through it act on this
                // collection; an index outside 0..Count-1 throws from the list.
                return m_settings[index];
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }
                // Unlike Add, the setter stores a new StopSetting built from the value, so the
                // caller's object stays separate from the stored one.
                this.m_settings[index] = new StopSetting(value);
            }
        }
        /// <summary>
        /// Appends the caller's object itself and returns its index, which is Count - 1 after the
        /// append; on an empty collection that is 0.
        /// </summary>
        public int Add(StopSetting stopSetting)
        {
            if (stopSetting == null)
            {
                throw new ArgumentNullException("stopSetting", RS.GetString(RS.ArgumentIsNull));
            }
            m_settings.Add(stopSetting);
            return m_settings.Count - 1;
        }
        public int AddRange(StopSetting[] stopSettings)
        {
            if (stopSettings == null)
            {
                throw new ArgumentNullException("stopSettings", RS.GetString(RS.ArgumentIsNull));
            }
            // Every entry is checked before any is added, so one null leaves the collection
            // unchanged; the exception's parameter name carries the index, for example
            // stopSettings[2].
            int length = stopSettings.Length;
            for (int index = 0; index < length; ++index)
            {
                if (stopSettings[index] == null)
                {
                    object[] args = new object[1] { index };
                    throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, "stopSettings[{0}]", args), RS.GetString(RS.ArgumentIsNull));
                }
            }
            for (int index = 0; index < length; ++index)
                this.Add(stopSettings[index]);
            // Returns how many settings were passed in, which is also how many were appended.
            return length;
        }
        public bool Remove(int index)
        {
            // Any index outside 0..Count-1 throws, so the method never returns false.
            if (index >= 0 && index < this.m_settings.Count)
            {
                m_settings.RemoveAt(index);
                return true;
            }
            throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
        }
        public int RemoveRange(int index, int count)
        {
            // The start index must name an existing entry even when count is 0, so calling this on
            // an empty collection throws; TransferAnalystSetting adds before it removes for this
            // reason.
            if (index >= 0 && index < this.m_settings.Count)
            {
                if (count < 0)
                {
                    throw new ArgumentException(RS.GetString(RS.CannotLessZero), "count");
                }
                // Example: with 5 entries, index 3 and count 2 give 5, which passes; count 3 gives
                // 6 and throws.
                int num = index + count;
                if (num > this.m_settings.Count)
                {
                    throw new ArgumentOutOfRangeException("index + count", num, RS.GetString(RS.ArgumentOutOfRange));
                }
                m_settings.RemoveRange(index, count);
                // Returns the requested count, which is the number removed once the checks pass.
                return count;
            }
            throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
        }
        public void Clear()
        {
            m_settings.Clear();
        }
        /// <summary>
        /// Builds a new array of new StopSetting objects, so the caller can change it without
        /// touching this collection.
        /// </summary>
        public StopSetting[] ToArray()
        {
            int num = this.m_settings.Count;
            StopSetting[] stopSettings = new StopSetting[num];
            for (int index = 0; index < num; ++index)
                stopSettings[index] = new StopSetting(this.m_settings[index]);
            return stopSettings;
        }
        public virtual IEnumerator GetEnumerator()
        {
            return new StopSettingsEnumerator(this);
        }
        /// <summary>
        /// Walks the collection by position through its indexer and keeps no snapshot, so adding or
        /// removing during a walk shifts what later steps see.
        /// </summary>
        internal class StopSettingsEnumerator : IEnumerator
        {
            /// <summary>
            /// Starts before the first entry; the first MoveNext moves to 0.
            /// </summary>
            int m_current = -1;
            StopSettings m_stopSettings;
            public StopSettingsEnumerator(StopSettings stopSettings)
            {
                m_current = -1;
                m_stopSettings = stopSettings;
            }
            public virtual bool MoveNext()
            {
                // Increments before comparing, so the first call moves to 0 and an empty
                // collection returns false at once.
                return ++m_current < m_stopSettings.Count;
            }
            public virtual void Reset()
            {
                m_current = -1;
            }
            public virtual object Current
            {
                get
                {
                    // Reads through the indexer, so it throws from the list before the first
                    // MoveNext or after the end.
                    return m_stopSettings[m_current];
                }
            }
        }
    }
}

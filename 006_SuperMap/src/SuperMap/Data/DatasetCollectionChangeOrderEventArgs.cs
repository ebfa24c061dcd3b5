namespace SuperMap.Data
{
    using System;

    /// <summary>
    /// Handles the event that carries a DatasetCollectionChangeOrderEventArgs.
    /// </summary>
    public delegate void DatasetCollectionChangeOrderEventHandler(object sender, DatasetCollectionChangeOrderEventArgs e);

    /// <summary>
    /// Describes a dataset moving within the collection; OldIndex and NewIndex can be equal, and no
    /// cancel flag exists here, so a reorder cannot be vetoed through these arguments.
    /// </summary>
    public class DatasetCollectionChangeOrderEventArgs : EventArgs
    {
        private string m_aliasName;
        private int m_oldIndex;
        private int m_newIndex;

        ///<summary>
        /// Constructs an instance
        ///</summary>
        ///<param name="aliasName">The alias of current operation dataset</param>
        ///<param name="oldIndex">The old index of current operation dataset</param>
        ///<param name="newIndex">The new index of current operation dataset</param>
        public DatasetCollectionChangeOrderEventArgs(string aliasName, int oldIndex, int newIndex)
        {
            m_aliasName = aliasName;
            // Both indices are stored without range or ordering checks.
            m_oldIndex = oldIndex;
            m_newIndex = newIndex;
        }

        ///<summary>
        /// The alias of current operation dataset
        ///</summary>
        public string AliasName 
        {
            get
            {
                return m_aliasName;
            }
            set
            {
                m_aliasName = value;
            }
        }

        ///<summary>
        /// The old index of current operation dataset
        ///</summary>
        public int OldIndex
        {
            get
            {
                return m_oldIndex;
            }
            set
            {
                m_oldIndex = value;
            }
        }

        ///<summary>
        /// The new index of current operation dataset
        ///</summary>
        public int NewIndex
        {
            get
            {
                return m_newIndex;
            }
            set
            {
                m_newIndex = value;
            }
        }
    }
}

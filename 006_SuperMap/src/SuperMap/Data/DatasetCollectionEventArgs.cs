namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handles the event that carries a DatasetCollectionEventArgs.
    /// </summary>
    public delegate void DatasetCollectionEventHandler(object sender, DatasetCollectionEventArgs e);

    /// <summary>
    /// Shared event data for adding or removing one dataset, identified by both alias and position
    /// in the collection.
    /// </summary>
    public class DatasetCollectionEventArgs : EventArgs
    {
        private string m_aliasName;
        private int m_index;
        private bool m_cancel;

        ///<summary>
        /// Constructs an instance
        ///</summary>
        ///<param name="aliasName">The alias of current operation dataset</param>
        ///<param name="index">The index of current operation dataset</param>
        ///<param name="cancel">Set to true if the operation will be canceled</param>
        public DatasetCollectionEventArgs(string aliasName, int index, bool cancel)
        {
            m_aliasName = aliasName;
            // The index is stored unchecked, so no range against the collection is enforced here.
            m_index = index;
            m_cancel = cancel;
            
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
        /// The index of current operation dataset
        ///</summary>
        public int Index 
        { 
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        ///<summary>
        /// Set to true if the operation will be canceled
        ///</summary>
        public bool Cancel 
        { 
            // Marshalled as a one-byte boolean so native code reads and writes the same width.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_cancel;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_cancel = value;
            }
        }
    }
}

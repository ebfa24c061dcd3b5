namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handles the event that carries a DatasetCollectionRenameEventArgs.
    /// </summary>
    public delegate void DatasetCollectionRenameEventHandler(object sender, DatasetCollectionRenameEventArgs e);

    /// <summary>
    /// Carries the old and new alias of a dataset being renamed in a collection; every property is
    /// settable, so a handler can alter them as well as read them.
    /// </summary>
    public class DatasetCollectionRenameEventArgs : EventArgs
    {
        private string m_oldAliasName;
        private string m_newAliasName;
        private bool m_cancel;

        ///<summary>
        /// Constructs an instance
        ///</summary>
        ///<param name="oldAliasName">The alias of old dataset</param>
        ///<param name="newAliasName">The alias of new dataset</param>
        ///<param name="cancel">Set to true if the rename process will be canceled</param>
        public DatasetCollectionRenameEventArgs(string oldAliasName, string newAliasName, bool cancel)
        {
            m_oldAliasName = oldAliasName;
            m_newAliasName = newAliasName;
            // The caller's starting value is stored as given; the constructor never forces it to
            // false.
            m_cancel = cancel;
        }

        ///<summary>
        /// The alias of old dataset
        ///</summary>
        public string OldAliasName
        {
            get
            {
                return m_oldAliasName;
            }
            set
            {
                m_oldAliasName=value;
            }
        }

        ///<summary>
        /// The alias of new dataset
        ///</summary>
        public string NewAliasName
        {
            get
            {
                return m_newAliasName;
            }
            set
            {
                m_newAliasName = value;
            }
        }

        ///<summary>
        ///Set to true if the rename process will be canceled
        ///</summary>
        public bool Cancel 
        {
            // U1 marshals the flag as a single byte, matching a one-byte native boolean rather
            // than the default four-byte Win32 BOOL.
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

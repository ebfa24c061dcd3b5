/*
 * Carries a read-only description of one licensed feature: its id, name, connection mode, trial
 * and virtual-machine flags, login limit, validity window and key details. Internal constructors
 * and internal fields let code inside the assembly fill an instance. Outside callers see only
 * get-only properties, so they cannot change an instance.
 */
namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    public class LicenseFeatureInfo
    {
        internal uint m_id;
        internal string m_name;
        internal string m_connectmode;
        internal bool m_isTrial;
        internal bool m_vmenable;
        internal int m_maxlogins;
        internal DateTime m_startTime;
        internal DateTime m_expiredTime;
        internal uint m_keyid;
        internal string m_keyType;
        /// <summary>
        /// Neither constructor sets this field or m_signature, and no property exposes them. Both
        /// stay null unless assembly code assigns the fields directly.
        /// </summary>
        internal string m_licData;
        internal string m_signature;

        /// <summary>
        /// The U1 attributes describe each bool as a one-byte value for native interop. This
        /// overload is the only one that fills the key id and key type.
        /// </summary>
        internal LicenseFeatureInfo(uint id, string name, string connectmode, [MarshalAs(UnmanagedType.U1)] bool isTrial, [MarshalAs(UnmanagedType.U1)] bool vmenable, int maxlogins, DateTime startTime, DateTime expiredTime, uint keyid, string keyType)
        {
            this.m_id = id;
            this.m_name = name;
            this.m_connectmode = connectmode;
            this.m_isTrial = isTrial;
            this.m_vmenable = vmenable;
            this.m_maxlogins = maxlogins;
            this.m_startTime = startTime;
            this.m_expiredTime = expiredTime;
            this.m_keyid = keyid;
            this.m_keyType = keyType;
        }

        /// <summary>
        /// Leaves m_keyid at 0 and m_keyType null, so KeyID and KeyType read as 0 and null for
        /// objects built through this overload.
        /// </summary>
        internal LicenseFeatureInfo(uint id, string name, string connectmode, [MarshalAs(UnmanagedType.U1)] bool isTrial, [MarshalAs(UnmanagedType.U1)] bool vmenable, int maxlogins, DateTime startTime, DateTime expiredTime)
        {
            this.m_id = id;
            this.m_name = name;
            this.m_connectmode = connectmode;
            this.m_isTrial = isTrial;
            this.m_vmenable = vmenable;
            this.m_maxlogins = maxlogins;
            this.m_startTime = startTime;
            this.m_expiredTime = expiredTime;
        }

        /// <summary>
        /// Every field keeps its default until assembly code assigns it: numbers are 0, bools
        /// false, strings null and both dates DateTime.MinValue.
        /// </summary>
        internal LicenseFeatureInfo()
        {
        }

        public uint ID
        {
            get
            {
                return this.m_id;
            }
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
        }

        public string ConnectMode
        {
            get
            {
                return this.m_connectmode;
            }
        }

        public bool IsTrial
        {
            // Marks the returned bool as one byte when it is read across native interop; VMEnable
            // does the same.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isTrial;
            }
        }

        public bool VMEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_vmenable;
            }
        }

        public int MaxLogins
        {
            get
            {
                return this.m_maxlogins;
            }
        }

        public DateTime StartTime
        {
            get
            {
                return this.m_startTime;
            }
        }

        public DateTime ExpiredTime
        {
            get
            {
                return this.m_expiredTime;
            }
        }

        public uint KeyID
        {
            get
            {
                return this.m_keyid;
            }
        }

        public string KeyType
        {
            get
            {
                return this.m_keyType;
            }
        }
    }
}

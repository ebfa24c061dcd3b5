/*
 * Licence state is kept for one connection per instance, alongside static state shared by every
 * instance. That shared state is the specified licence path, the current licence path and the
 * loaded XmlDocument. Connect turns a product type or feature ID into a call to VerifyLicFromFile.
 * Verify rechecks the feature info held from that step, and Disconnect drops it. Changing
 * SpecifyLicenseFilePath clears the cached path and document and searches again. Decrypt and the
 * MAC helpers turn encoded licence fields into comparable values.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml;

namespace SuperMap.Data
{
    partial class LicenseWrap
    {
        private string m_user;
        private string m_company;
        private bool m_isCloudLicense;
        /// <summary>
        /// Null until feature info is stored, and reset to null by Disconnect. Verify branches on
        /// it.
        /// </summary>
        private LicenseFeatureInfo m_featureInfo;
        private static string VERSION_NUM = "700";
        private static bool g_useMemory = false;
        /// <summary>
        /// Shared by all instances. Verify reads null here as meaning no licence file was loaded,
        /// and picks its error code from that.
        /// </summary>
        private static XmlDocument g_XMLDoc = null;

        /// <summary>
        /// User and Company start as empty strings rather than null, so callers can read them
        /// before any licence data arrives.
        /// </summary>
        public LicenseWrap()
        {
            m_isCloudLicense = false;
            m_user = String.Empty;
            m_company = String.Empty;
        }

        public int Connect(ProductType type)
        {
            // Converts the enum to its integer value, so both overloads reach VerifyLicFromFile
            // with a plain feature ID.
            int featureID = Convert.ToInt32(type);
            return VerifyLicFromFile(featureID);
        }

        public int Connect(int featureID)
        {
            return VerifyLicFromFile(featureID);
        }

        public int Verify()
        {
            LicenseFeatureInfo info = m_featureInfo;
            // This uses the feature info stored by the last Connect. A licence that never
            // connected (or was disconnected) has none: it answers the error code of why, no
            // licence file or no such feature in it.
            if (info == null)
            {
                // FindLicFile is called before the check so that g_XMLDoc reflects a fresh search
                // when the error code is chosen.
                FindLicFile();
                return g_XMLDoc == null ? LicenseContainerNotFound : LicenseFeatureNotFound;
            }
            // Checks the stored licence data against its stored signature.
            return VerifyDecryptData(info.m_licData, info.m_signature, info);
        }

        public void Disconnect()
        {
            m_featureInfo = null;
        }

        public string User
        {
            get { return m_user; }
        }

        public string Company
        {
            get { return m_company; }
        }

        // 加载的特定 lic 授权文件路径
        private static string g_specifyLicenseFilePath = String.Empty;
        public static string SpecifyLicenseFilePath
        {
            get { return g_specifyLicenseFilePath; }
            set {
                // The order matters: the new path is stored, then the current path and cached
                // document are cleared, then FindLicFile runs. The search therefore begins with
                // nothing left over from the previous file.
                g_specifyLicenseFilePath = value;

                g_currentLicFilePath = "";
                g_XMLDoc = null;
                FindLicFile();
            }
        }

        // 当前使用的授权文件路径
        private static string g_currentLicFilePath = string.Empty;
        public static string CurrentLicFilePath
        {
            get { return g_currentLicFilePath; }
            set { g_currentLicFilePath = value; }
        }
        public LicenseFeatureInfo GetFeatureInfo()
        {
            return m_featureInfo;
        }

        // 是否为云授权
        public bool IsCloudLicense
        {
            get { return m_isCloudLicense; }
        }

        // 指定的 License 字符串
        private static string g_specifyLicenseXML = string.Empty;
        public static string SpecifyLicenseXML
        {
            get { return g_specifyLicenseXML; }
        }

        private static List<string> g_macAddressList = null;
        private static string Decrypt(string data)
        {
            // All three inputs are Base64, and Convert.FromBase64String throws FormatException on
            // malformed data. The ciphertext is raised to the power D modulo N, and the resulting
            // bytes are read as UTF-8 text.
            byte[] nBytes = Convert.FromBase64String("AIt4rd6LmR42DcdTKTzN40RHukLJ/SSAjuoqeThccZNuSPKWXhz7x2V8W7UTZ2kNRZdyyUbbV0evF7cZLRTYlvFddhg3TMZ/SudL03WiP4bLaSx/bJ1yJPqXrNG1Io+6IqnodgmsyRqB0bZFTEmhAX0vYGDnfs7x7/pzqy57Qq9X");
            byte[] dBytes = Convert.FromBase64String("AQAB");
            byte[] eBytes = Convert.FromBase64String(data);
            BigInteger D;
            BigInteger N;
            N = new BigInteger(nBytes);
            D = new BigInteger(dBytes);
            byte[] decrypted = null;
            decrypted = new BigInteger(eBytes).modPow(D, N).getBytes();
            return new UTF8Encoding().GetString(decrypted);
        }

        //读取的mac地址可能带有生成片麻后加上的文字
        private static bool CompareMACWithConfusion(string macAddress, string signature)
        {
            // The MAC becomes a number via GetMacHEX, and the signature is parsed as hexadecimal.
            // An unparsable signature gives false, and a match requires the two numbers to be
            // exactly equal.
            var hex = GetMacHEX(macAddress);
            long sign = 0;
            if (!long.TryParse(
                   signature,
                   System.Globalization.NumberStyles.HexNumber,
                   null,
                   out sign))
                return false;
            return hex == sign;
        }
        private static long GetMacHEX(string macAddress)
        {
            // The address is split on '-' first and on ':' only if that yields fewer than two
            // pieces. For example, "00:1A:2B" gives one piece on '-', so it is split on ':' and
            // joined into "001A2B".
            string[] strs = macAddress.Split(new char[] { '-' });
            if (strs.Length < 2)
                strs = macAddress.Split(new char[] { ':' });
            string str = string.Empty;
            for (int n = 0; n < strs.Length; n++)
            {
                str = str + strs[n];
            }
            long value = 0;
            // Stays -1 when the joined text is not valid hex, for instance if it is empty,
            // contains other characters, or has more than 16 digits.
            long result = -1;
            if (long.TryParse(
                    str,
                    System.Globalization.NumberStyles.HexNumber,
                    null,
                    out value))
            {
                // A fixed offset is added to the parsed value. For example, "00-00-00-00-00-01"
                // parses to 1 and returns 1 plus the offset. A 12-digit address stays below 2^48,
                // so the sum cannot overflow long.
                result = value + 281401388481450;
            }
            return result;
        }
    }
}

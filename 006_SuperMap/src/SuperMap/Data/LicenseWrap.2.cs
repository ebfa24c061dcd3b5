using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Xml;

namespace SuperMap.Data
{
    partial class LicenseWrap
    {
        internal const int LicenseContainerNotFound = 1;
        internal const int LicenseFeatureNotFound = 2;
        internal const int LicenseInvalid = 3;

        /// <summary>
        /// Loads the licence file once: the file SpecifyLicenseFilePath names, or the first *.lic
        /// file in that folder or, with no path given, beside this assembly. With none found, or
        /// one that is not XML, g_XMLDoc stays null.
        /// </summary>
        private static void FindLicFile()
        {
            if (g_XMLDoc != null)
            {
                return;
            }
            string path = g_specifyLicenseFilePath;
            if (string.IsNullOrEmpty(path) || Directory.Exists(path))
            {
                string folder = string.IsNullOrEmpty(path) ? Path.GetDirectoryName(typeof(LicenseWrap).Assembly.Location) : path;
                string[] files = Directory.GetFiles(folder, "*.lic");
                path = files.Length > 0 ? files[0] : string.Empty;
            }
            if (!File.Exists(path))
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(path);
            }
            catch (XmlException)
            {
                return;
            }
            g_XMLDoc = document;
            g_currentLicFilePath = path;
        }

        /// <summary>
        /// Finds the feature of the given ID in the licence file and verifies it; on success it
        /// becomes the connected feature.
        /// </summary>
        private int VerifyLicFromFile(int featureID)
        {
            FindLicFile();
            XmlDocument document = g_XMLDoc;
            if (document == null)
            {
                return LicenseContainerNotFound;
            }
            foreach (XmlElement feature in document.GetElementsByTagName("feature"))
            {
                if (feature.GetAttribute("id") != featureID.ToString())
                {
                    continue;
                }
                DateTime start, expired;
                DateTime.TryParse(feature.GetAttribute("start"), out start);
                DateTime.TryParse(feature.GetAttribute("expired"), out expired);
                LicenseFeatureInfo info = new LicenseFeatureInfo((uint)featureID, feature.GetAttribute("name"), feature.GetAttribute("connectmode"),
                    feature.GetAttribute("trial") == "true", feature.GetAttribute("vmenable") == "true", 0, start, expired);
                info.m_licData = feature.GetAttribute("data");
                info.m_signature = feature.GetAttribute("signature");
                int result = VerifyDecryptData(info.m_licData, info.m_signature, info);
                if (result == 0)
                {
                    m_featureInfo = info;
                    m_user = document.DocumentElement.GetAttribute("user");
                    m_company = document.DocumentElement.GetAttribute("company");
                }
                return result;
            }
            return LicenseFeatureNotFound;
        }

        /// <summary>
        /// A feature holds when its data decrypts to its signature, the signature matches a network
        /// card of this machine, and today lies within its time span.
        /// </summary>
        private int VerifyDecryptData(string licData, string signature, LicenseFeatureInfo info)
        {
            string decrypted;
            try
            {
                decrypted = Decrypt(licData);
            }
            catch (FormatException)
            {
                return LicenseInvalid;
            }
            if (decrypted != signature)
            {
                return LicenseInvalid;
            }
            if (g_macAddressList == null)
            {
                g_macAddressList = new List<string>();
                foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
                {
                    g_macAddressList.Add(BitConverter.ToString(card.GetPhysicalAddress().GetAddressBytes()));
                }
            }
            if (!g_macAddressList.Exists(mac => CompareMACWithConfusion(mac, signature)))
            {
                return LicenseInvalid;
            }
            DateTime now = DateTime.Now;
            return now < info.m_startTime || now > info.m_expiredTime ? LicenseInvalid : 0;
        }
    }
}

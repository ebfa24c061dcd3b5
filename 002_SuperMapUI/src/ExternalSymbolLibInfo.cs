/*
 * Keeps the caption, image index and path of one external symbol library, and saves or loads them
 * as child elements of an XML node. Assigning ExternalPath also sets ExternalFullPath. A rooted or
 * empty path is copied as it is. A relative path is resolved against the directory of
 * ExternalSymbolLibraryBar.DefaultExternalLibraryXmlPath. ToXMLNode writes the three elements and
 * FromXMLNode matches them by element name, so their order does not matter. ExternalLibrary and
 * IsOwn are neither saved nor loaded here.
 */
using System.IO;
using System.Xml;
using SuperMap.Data;


namespace SuperMap.UI
{
    /// <summary>
    /// Summary for ExternalSymbolLibeInfo 
    /// </summary>
    internal class ExternalSymbolLibInfo
    {
        /// <summary>
        /// These element names are shared by ToXMLNode and FromXMLNode, so changing one stops
        /// previously saved XML from being read back.
        /// </summary>
        private const string String_Caption = "Caption";
        private const string String_ImageIndex = "ImageIndex";
        private const string String_ExternalPath = "ExternalPath";

        /// <summary>
        /// Holds the path as it was given, possibly relative; this form is what gets saved.
        /// </summary>
        private string m_externalPath;        

        public ExternalSymbolLibInfo()
        {
            // Assigning through the setter also sets ExternalFullPath to empty.
            ExternalPath = string.Empty;
            ExternalLibrary = null;
        }

        /// <summary>
        /// 获取或设置Caption
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 获取或设置ImageIndex
        /// </summary>
        public int ImageIndex { get; set; }

        /// <summary>
        /// 获取或设置绝对路径
        /// </summary>
        public string ExternalPath
        {
            // The getter is private, so only ToXMLNode reads the stored form; other code reads
            // ExternalFullPath.
            private get
            {
                return m_externalPath;
            }

            set
            {
                try
                {
                    m_externalPath = value;
                    // Example: with a default XML path in directory C:\cfg, the value libs\a.sym
                    // resolves to C:\cfg\libs\a.sym, and GetFullPath also collapses any ".."
                    // segments.
                    if (!string.IsNullOrEmpty(value) && !Path.IsPathRooted(value))
                    {
                        ExternalFullPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(ExternalSymbolLibraryBar.DefaultExternalLibraryXmlPath), value));
                    }
                    else
                    {
                        ExternalFullPath = value;
                    }
                }
                catch
                {
                    // If a Path call throws, for instance on invalid characters, ExternalFullPath
                    // becomes empty while the raw value is still kept in m_externalPath.
                    ExternalFullPath = string.Empty;
                }
            }
        }

        /// <summary>
        /// 获取或设置全路径
        /// </summary>
        public string ExternalFullPath { get; private set; }

        /// <summary>
        /// 获取或设置外部库
        /// </summary>
        public SymbolLibrary ExternalLibrary { get; set; }

        /// <summary>
        /// 是否存在
        /// </summary>
        public bool IsOwn { get; set; }

        /// <summary>
        /// 存储到XmlNode
        /// </summary>
        /// <param name="parentNode">父节点</param>
        public void ToXMLNode(XmlNode parentNode)
        {
            // parentNode must sit inside a document, because an XmlDocument passed itself has a
            // null OwnerDocument.
            XmlDocument xmlDoc = parentNode.OwnerDocument;
            XmlNode node;
            node = xmlDoc.CreateElement(String_Caption);
            node.InnerText = Caption;
            parentNode.AppendChild(node);

            node = xmlDoc.CreateElement(String_ImageIndex);
            node.InnerText = ImageIndex.ToString();
            parentNode.AppendChild(node);

            node = xmlDoc.CreateElement(String_ExternalPath);
            node.InnerText = ExternalPath;
            parentNode.AppendChild(node);
        }

        /// <summary>
        /// 从XmlNode读取
        /// </summary>
        /// <param name="parentNode">父节点</param>
        public void FromXMLNode(XmlNode parentNode)
        {
            // Unknown elements are ignored, missing ones leave the current values, and a repeated
            // element overrides an earlier one.
            foreach (XmlNode node in parentNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case String_Caption:
                        Caption = node.InnerText;
                        break;
                    case String_ImageIndex:
                        // If parsing fails, ImageIndex keeps its previous value.
                        int imageIndex = -1;
                        if (int.TryParse(node.InnerText, out imageIndex))
                        {
                            ImageIndex = imageIndex;
                        }
                        break;
                    case String_ExternalPath:
                        // Assigning through the setter recomputes ExternalFullPath for the loaded
                        // path.
                        ExternalPath = node.InnerText;
                        break;
                }
            }
        }
    }
}

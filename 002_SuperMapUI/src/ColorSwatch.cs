using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace SuperMap.UI
{
    /// <summary>
    /// 色板类：a named list of colour cells, one swatch of a <see cref="ColorLibrary"/>, written
    /// as a colorSwatch XML element.
    /// </summary>
    internal class ColorSwatch : IEnumerable
    {
        private string m_name;
        private List<ColorCell> m_colorCells;

        public ColorSwatch()
        {
            this.m_name = string.Empty;
            this.m_colorCells = new List<ColorCell>();
        }

        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// The live list of cells; the palette reorders it in place.
        /// </summary>
        public List<ColorCell> ColorCells
        {
            get
            {
                return this.m_colorCells;
            }
            set
            {
                this.m_colorCells = value;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_colorCells.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return this.m_colorCells.Count;
            }
        }

        public void Add(ColorCell colorCell)
        {
            this.m_colorCells.Add(colorCell);
        }

        public bool Remove(ColorCell colorCell)
        {
            return this.m_colorCells.Remove(colorCell);
        }

        /// <summary>
        /// Splits the swatch into swatches of at most <see cref="ColorParameter.MaxPatchCount"/>
        /// cells, the most a palette shows. A swatch that fits is returned alone; the pieces of a
        /// larger one are numbered after its name.
        /// </summary>
        public ColorSwatch[] Split()
        {
            int size = ColorParameter.MaxPatchCount;
            if (this.m_colorCells.Count <= size)
            {
                return new ColorSwatch[] { this };
            }
            List<ColorSwatch> swatches = new List<ColorSwatch>();
            for (int start = 0; start < this.m_colorCells.Count; start += size)
            {
                ColorSwatch swatch = new ColorSwatch();
                swatch.Name = this.m_name + (swatches.Count + 1).ToString();
                swatch.ColorCells.AddRange(this.m_colorCells.GetRange(start, Math.Min(size, this.m_colorCells.Count - start)));
                swatches.Add(swatch);
            }
            return swatches.ToArray();
        }

        /// <summary>
        /// Loads the swatch from a file written by <see cref="ToFile"/>; returns false, leaving the
        /// swatch as it was, when the file is missing or holds no colorSwatch element.
        /// </summary>
        public bool FromFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(fileName);
                XmlNode node = document.SelectSingleNode("/" + ColorParameter.XmlElementColorSwatch);
                if (node == null)
                {
                    return false;
                }
                this.LoadXml(node.OuterXml);
                return true;
            }
            catch (Exception ex)
            {
                TraceMessage.Show(ex);
                return false;
            }
        }

        public void ToFile(string fileName)
        {
            File.WriteAllText(fileName, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + System.Environment.NewLine + this.SaveXml(), Encoding.UTF8);
        }

        /// <summary>
        /// Reads a colorSwatch element: its name attribute and its colorCell children. Any other
        /// root element leaves the swatch unchanged.
        /// </summary>
        public void LoadXml(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            XmlNode node = document.DocumentElement;
            if (node == null || node.Name != ColorParameter.XmlElementColorSwatch)
            {
                return;
            }
            XmlAttribute attributeName = node.Attributes[ColorParameter.XmlAttributeColorSwatchName];
            this.m_name = attributeName != null ? attributeName.Value : string.Empty;
            this.m_colorCells.Clear();
            foreach (XmlNode nodeCell in node.ChildNodes)
            {
                if (nodeCell.Name == ColorParameter.XmlElementColorCell)
                {
                    ColorCell colorCell = new ColorCell();
                    colorCell.LoadXml(nodeCell.OuterXml);
                    this.m_colorCells.Add(colorCell);
                }
            }
        }

        public string SaveXml()
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<" + ColorParameter.XmlElementColorSwatch + " " + ColorParameter.XmlAttributeColorSwatchName);
            xml.AppendLine("=\"" + System.Security.SecurityElement.Escape(this.m_name) + "\">");
            foreach (ColorCell colorCell in this.m_colorCells)
            {
                xml.Append("\t\t");
                xml.Append(colorCell.ToXml());
            }
            xml.Append("\t</" + ColorParameter.XmlElementColorSwatch + ">");
            xml.AppendLine();
            return xml.ToString();
        }
    }
}

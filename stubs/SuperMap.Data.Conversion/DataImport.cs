// Stands in for the absent data conversion library (namespace SuperMap.Data.Conversion), which
// the UI calls to import an AutoCAD file into a datasource. Reading the file and importing it is
// the library's work: no target dataset is found, and a run imports nothing.
using System.Collections.Generic;

namespace SuperMap.Data.Conversion
{
    public enum ImportMode
    {
        None,
        Append,
    }

    public class DataImport
    {
        private readonly ImportSettings m_importSettings = new ImportSettings();

        public ImportSettings ImportSettings
        {
            get { return m_importSettings; }
        }

        public void Run()
        {
        }
    }

    public class ImportSettings
    {
        private readonly List<ImportSetting> m_settings = new List<ImportSetting>();

        public int Add(ImportSetting importSetting)
        {
            m_settings.Add(importSetting);
            return m_settings.Count - 1;
        }
    }

    public abstract class ImportSetting
    {
        public string SourceFilePath { get; set; }
        public Datasource TargetDatasource { get; set; }
        public ImportMode ImportMode { get; set; }

        /// <summary>The datasets an import would make: finding them reads the file, so none are found.</summary>
        public ImportDataInfos GetTargetDataInfos(string targetName)
        {
            return new ImportDataInfos();
        }
    }

    public class ImportSettingDWG : ImportSetting
    {
        public bool ImportingAsCAD { get; set; }
    }

    public class ImportSettingDXF : ImportSetting
    {
        public bool ImportingAsCAD { get; set; }
    }

    public class ImportDataInfos
    {
        private readonly List<ImportDataInfo> m_infos = new List<ImportDataInfo>();

        public int Count
        {
            get { return m_infos.Count; }
        }

        public ImportDataInfo this[int index]
        {
            get { return m_infos[index]; }
        }
    }

    public class ImportDataInfo
    {
        public string TargetName { get; set; }
    }
}

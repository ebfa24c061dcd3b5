/*
 * Holds the settings for transfer analysis: one line setting, one stop setting and one relation
 * setting, plus snap, merge and walking tolerances and a distance unit. Each single setting is
 * kept as the only entry of a collection, and its setter appends the new value before removing all
 * older entries. The copy constructor goes through Reset, which builds new collections from the
 * source's ones and copies the plain values.
 */
using System;
using System.Text;
using SuperMap.Data;
using System.Xml.Serialization;
using System.ComponentModel;
namespace SuperMap.Analyst.TrafficAnalyst
{
    public class TransferAnalystSetting
    {
        #region private variables
        private LineSettings m_lineSettings;
        private StopSettings m_stopSettings;
        private double m_snapTolerance;
        private double m_mergeTolerance;
        private double m_walkingTolerance;
        private Unit m_unitType;
        private double m_ratio;
        private RelationSettings m_relationSettings;
        #endregion

        /// <summary>
        /// Copies the source's collections and their settings into new ones, and it also leaves the ratio
        /// field unset.
        /// </summary>
        internal void Reset(TransferAnalystSetting value)
        {
            // New collections are built from the source's ones, so adding or removing entries here
            // does not change the source's collections.
            m_lineSettings = new LineSettings(value.m_lineSettings);
            m_stopSettings = new StopSettings(value.m_stopSettings);
            m_snapTolerance = value.m_snapTolerance;
            m_mergeTolerance = value.m_mergeTolerance;
            m_walkingTolerance = value.m_walkingTolerance;
            m_unitType = value.m_unitType;
            m_relationSettings = new RelationSettings(value.m_relationSettings);

        }
        #region 属性
        private LineSettings LineSettings
        {
            get
            {
                return m_lineSettings;
            }
            set
            {
                m_lineSettings = value;
            }
        }
        private StopSettings StopSettings
        {
            get
            {
                return m_stopSettings;
            }
            set
            {
                m_stopSettings = value;
            }
        }
        private RelationSettings RelationSettings
        {
            get
            {
                return m_relationSettings;
            }
            set
            {
                m_relationSettings = value;
            }
        }
        #endregion
        public TransferAnalystSetting(TransferAnalystSetting transferAnalystSetting)
        {
            Reset(transferAnalystSetting);
        }

        /// <summary>
        /// Starts with empty collections, so LineSetting, StopSetting and RelationSetting read as
        /// null until they are set; the tolerances start at 10, 100 and 1000, in meters.
        /// </summary>
        public TransferAnalystSetting()
        {
            m_lineSettings = new LineSettings();
            m_stopSettings = new StopSettings();
            m_snapTolerance = 10.0;
            m_mergeTolerance = 100.0;
            m_walkingTolerance = 1000.0;
            m_unitType = Unit.Meter;
            m_relationSettings = new RelationSettings();
        }


        /// <summary>
        /// Reads the only line setting; assigning again replaces it.
        /// </summary>
        public LineSetting LineSetting
        {
            get
            {
                // An empty collection reads as null instead of throwing.
                if(m_lineSettings.Count==0)
                {
                    return null;
                }
                return m_lineSettings[0];
            }
            set
            {
                // Adds first and then removes every older entry, so the new value ends up alone at
                // index 0.
                m_lineSettings.Add(value);
                m_lineSettings.RemoveRange(0, m_lineSettings.Count - 1);
            }
        }
        public StopSetting StopSetting
        {
            get
            {
                if(m_stopSettings.Count==0)
                {
                    return null;
                }
                // Returns the stored object itself, so changes to it act on this setting.
                return m_stopSettings[0];
            }
            set
            {
                // Adding before removing matters, because StopSettings.RemoveRange rejects index 0
                // on an empty collection, so removing first would throw on the first assignment.
                // For example, with one old entry Add makes two and RemoveRange(0, 1) leaves only
                // the new one; starting from empty, RemoveRange(0, 0) removes nothing. A null
                // value throws from Add before anything is removed.
                m_stopSettings.Add(value);
                m_stopSettings.RemoveRange(0, m_stopSettings.Count - 1);
            }
        }
        public RelationSetting RelationSetting
        {
            get
            {
                if (m_relationSettings.Count == 0)
                {
                    return null;
                }
                return m_relationSettings[0];
            }
            set
            {
                // Same replace-by-append pattern as LineSetting and StopSetting.
                m_relationSettings.Add(value);
                m_relationSettings.RemoveRange(0, m_relationSettings.Count - 1);
            }
        }
        public double SnapTolerance
        {
            get
            {
                return m_snapTolerance;
            }
            set
            {
                // The tolerances are stored as given, with no range check.
                m_snapTolerance = value;
            }
        }

        /// <summary>
        /// Still stored and copied by Reset, but marked obsolete and hidden from editors.
        /// </summary>
        [Obsolete]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public double MergeTolerance
        {
            get
            {
                return m_mergeTolerance;
            }
            set
            {
                m_mergeTolerance = value;
            }
        }
        public double WalkingTolerance
        {
            get
            {
                return m_walkingTolerance;
            }
            set
            {
                m_walkingTolerance = value;
            }
        }
        public Unit Unit
        {
            get
            {
                return m_unitType;
            }
            set
            {
                // The four angular units are refused with an ArgumentException, and any other unit
                // is stored.
                switch( value)
                {
                    case Unit.Degree:
                    case Unit.Minute:
                    case Unit.Second:
                    case Unit.Radian:
                        throw new ArgumentException(RS.GetString(RS.ArgumentTypeInvalid), "Unit");
                    default:
                        m_unitType = value;
                        break;
                 }
             }
        }
    }
}

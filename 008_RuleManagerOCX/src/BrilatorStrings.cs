using System;
using System.Xml;

namespace RuleManagerOCX
{
    /// <summary>
    /// The texts the control shows, one static field each. They come from the language table
    /// Value.xml (one Language element per language, one element per class below, one attribute
    /// per field): language 0 until the host picks another through Init.
    /// </summary>
    internal static class BrilatorStrings
    {
        /// <summary>
        /// The static constructor fills the fields from the current language on the class's first
        /// use.
        /// </summary>
        internal static class ToolBarTitles
        {
            public static string ROI, ROIA, ROIB, HumanSize, IgnoreZone, Satellite;
            /// <summary>
            /// The element read is the one named after this class, ToolBarTitles, inside the chosen
            /// Language element.
            /// </summary>
            static ToolBarTitles() { LangValues.Fill(typeof(ToolBarTitles)); }
        }

        internal static class ToolString
        {
            public static string Line, Poligon, Rectangle, Remove, Resume, Max, Min;
            static ToolString() { LangValues.Fill(typeof(ToolString)); }
        }

        internal static class AlarmPropertiesPanelStrings
        {
            public static string Alarm, Low, Medium, High, Sensitivity, TrackSensity, ObjectSensitivity, Environment, Indoor, Outdoor,
                TripBoth, TripClockwise, TripAnticlockwise, PressLineRatio;
            static AlarmPropertiesPanelStrings() { LangValues.Fill(typeof(AlarmPropertiesPanelStrings)); }
        }

        internal static class CrowdDensityPropertiesString
        {
            public static string AlarmDensityRank, CurrentDensityRank, CurrentPeopleCounting, Parameter, LevelLower, LevelLow, LevelNormal,
                LevelHigh, LevelHigher, InvalidParameter, ObtainTheParametersSuccessfully, Direction, InDirection, OutDirection,
                NextFrame, SaveAndClose;
            static CrowdDensityPropertiesString() { LangValues.Fill(typeof(CrowdDensityPropertiesString)); }
        }

        internal static class StaticObjectPropertiesPanelStrings
        {
            public static string AlertWillBeActive, ObjectAbandonTime, TimeToAlertIsBetween1To900SaveAs, seconds;
            static StaticObjectPropertiesPanelStrings() { LangValues.Fill(typeof(StaticObjectPropertiesPanelStrings)); }
        }

        internal static class DrawingToolBarErrorMessages
        {
            public static string IncorrectPolygon, NoROI, NoTypicalSize, ROIIsSmallerThanTypicalSize, ROIAIsSmallerThanMaximumSize,
                ROIBIsSmallerThanMaximumSize, ROIAAndROIBCanNotCross, TripWirenotexcessintheROI, DontForecastROIincludedintheROI,
                DontROIincludedintheForecastROI;
            static DrawingToolBarErrorMessages() { LangValues.Fill(typeof(DrawingToolBarErrorMessages)); }
        }

        internal static class ErrorMessages
        {
            public static string PleaseReobtainTheParameters, PleaseObtainTheParametersAndThenClose;
            static ErrorMessages() { LangValues.Fill(typeof(ErrorMessages)); }
        }

        internal static class LangValues
        {
            /// <summary>
            /// Loaded once, when LangValues is first used. The manifest resource must be named
            /// exactly "Value.xml", or LangValues fails to initialize and no text can be filled.
            /// </summary>
            private static readonly XmlDocument values = Load();
            /// <summary>
            /// Starts at 0, the first Language element in document order.
            /// </summary>
            private static int language;

            private static XmlDocument Load()
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(typeof(LangValues).Assembly.GetManifestResourceStream("Value.xml"));
                return doc;
            }

            /// <summary>
            /// Switches every text to language nLanguage of Value.xml; throws when the table has no
            /// such language.
            /// </summary>
            public static void SetLangValues(int nLanguage)
            {
                // The index must fall within the Language children of the root. With 2 of them,
                // only 0 and 1 pass.
                if (nLanguage < 0 || nLanguage >= values.DocumentElement.SelectNodes("Language").Count)
                {
                    throw new ArgumentOutOfRangeException("nLanguage");
                }
                // Set before the loops. A nested class whose static constructor first runs during
                // this refill then reads the new language, not the old one.
                language = nLanguage;
                // GetNestedTypes(NonPublic) returns the internal nested classes. A string class
                // declared outside these two containers is never refilled.
                foreach (Type t in typeof(BrilatorStrings).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                {
                    Fill(t);
                }
                // HanvonStrings shares the table and is switched together with BrilatorStrings.
                foreach (Type t in typeof(HanvonStrings).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                {
                    Fill(t);
                }
            }

            internal static void Fill(Type strings)
            {
                // Looked up by the class's short name. A class with no element for this language
                // keeps its current values, which are null on the first fill.
                XmlElement texts = values.DocumentElement.SelectNodes("Language")[language][strings.Name];
                if (texts != null)
                {
                    foreach (XmlAttribute text in texts.Attributes)
                    {
                        // Each attribute name must match a static field of the class exactly. An
                        // attribute with no matching field makes GetField return null and the call
                        // throw. A field with no attribute keeps its previous text.
                        strings.GetField(text.Name).SetValue(null, text.Value);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Texts of the loitering and path panels, from the same language table as BrilatorStrings.
    /// </summary>
    internal static class HanvonStrings
    {
        internal static class LoiteringPropertiesPanelStrings
        {
            /// <summary>
            /// "seconds" is also a field of StaticObjectPropertiesPanelStrings. Each class reads
            /// its own element, so the two can differ.
            /// </summary>
            public static string TimeToAlert, seconds;
            static LoiteringPropertiesPanelStrings() { BrilatorStrings.LangValues.Fill(typeof(LoiteringPropertiesPanelStrings)); }
        }

        internal static class PathDetectionPropertiesPanelStrings
        {
            public static string Both, FromAToB, FromBToA, ForbiddenDirections;
            static PathDetectionPropertiesPanelStrings() { BrilatorStrings.LangValues.Fill(typeof(PathDetectionPropertiesPanelStrings)); }
        }
    }
}

// The namespace the loitering and path panels import (using HWDefinitions;); the types they name
// are those of RuleManagerOCX.HWDefinitions, through the aliases in HWDefinitions.cs.
namespace HWDefinitions
{
}

global using BRILATOR_RULE = RuleManagerOCX.HWDefinitions.RULE;
global using BRILATOR_TPOINT = RuleManagerOCX.HWDefinitions.RULE.TPOINT;
global using BRILATOR_EVENT_TYPE = RuleManagerOCX.HWDefinitions._EVENT_TYPE;
global using BRILATOR_TRIPWIRE = RuleManagerOCX.HWDefinitions._TRIPWIRE;
global using BRILATOR_PARAM_GRADE = RuleManagerOCX.HWDefinitions.PARAM_GRADE;
global using BRILATOR_ALGORITHMPARAM = RuleManagerOCX.HWDefinitions.ALGORITHMPARAM;
global using HANVON_RULE = RuleManagerOCX.HWDefinitions.RULE;
global using HANVON_EVENT_TYPE = RuleManagerOCX.HWDefinitions._EVENT_TYPE;
global using HANVON_ALGORITHMPARAM = RuleManagerOCX.HWDefinitions.ALGORITHMPARAM;
global using HANVON_PATHAB = RuleManagerOCX.HWDefinitions.PATHAB;
using System.Runtime.InteropServices;

namespace RuleManagerOCX
{
    /// <summary>
    /// The device's rule structure as the host lays it out in memory. SetRule reads it from the
    /// host's pointer and GetRule writes it back, so field order and widths are the layout both
    /// sides share. Every point array holds 16 entries, the device's capacity.
    /// </summary>
    public static class HWDefinitions
    {
        /// <summary>
        /// The values run from 0 up by one, and the numbers are what the structure carries.
        /// Inserting a member shifts every later value; CROWD_DENSITY is 11 as written.
        /// </summary>
        public enum _EVENT_TYPE
        {
            NO_EVENT = 0,
            INTRUSION_DETECTION,
            TRIPWIRE_DETECTION,
            ROUTE_DETECTION,
            LOITERING_DETECTION,
            ABANDON_DETECTION,
            REMOVAL_DETECTION,
            PRESENCE_DETECTION,
            ACCELERATION_DETECTION,
            STATICOBJECT_DETECTION,
            PEOPLE_COUNT,
            CROWD_DENSITY
        }

        /// <summary>
        /// BOTHWISE is 0, CLOCKWISE 1 and INVERSEHOUR 2.
        /// </summary>
        public enum _TRIPWIRE { BOTHWISE, CLOCKWISE, INVERSEHOUR }

        public enum PARAM_GRADE { BRILATOR_GRADE_SMALL, BRILATOR_GRADE_NORMAL, BRILATOR_GRADE_BIG }

        /// <summary>
        /// DIRECTION_NONE is 0 and DIRECTION_BOTHAB is 3.
        /// </summary>
        public enum PATHAB { DIRECTION_NONE, DIRECTION_ATOB, DIRECTION_BTOA, DIRECTION_BOTHAB }

        /// <summary>
        /// Fields go in declared order. Each enum field marshals as a 4-byte int, so this is 16
        /// bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct ALGORITHMPARAM
        {
            public PARAM_GRADE eDetectSensGrade;
            public PARAM_GRADE eTrackSensGrade;
            public PARAM_GRADE eDensityensGrade;
            public PARAM_GRADE eEnvirGrade;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SIZE
        {
            public short width;
            public short height;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class RULE
        {
            [StructLayout(LayoutKind.Sequential)]
            public struct TPOINT
            {
                public short x;
                public short y;
            }

            /// <summary>
            /// Reordering or retyping any field below moves every later field in the shared layout.
            /// </summary>
            public _EVENT_TYPE EventType;
            public ALGORITHMPARAM AlgorithmParam;
            public SIZE MaxObjectSize;
            public SIZE MinObjectSize;
            public ushort nPolyPointNum;
            /// <summary>
            /// 16 inline points of 4 bytes each come to 64 bytes. The managed array must hold
            /// exactly 16 entries to marshal.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] pPolygonInfo;
            public ushort nEarlyWarningPointNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] pEarlyWarningInfo;
            public ushort nTripwireNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] pTripwireInfo;
            public _TRIPWIRE TripLineType;
            public ushort nPressLineRatio;
            public ushort nTimeThreshold;
            public ushort nDirectROIA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] pDirectROIA;
            public ushort nDirectROIB;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] pDirectROIB;
            public PATHAB ObjectPath;
            /// <summary>
            /// Signed short, unlike the ushort fields around it.
            /// </summary>
            public short nDirection;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] PedMaxRect;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public TPOINT[] PedMinRect;
            public ushort nSetHumanNumber;
            public ushort nCrowdAlertThld;
            public ushort nSetDensityLevel;
            public ushort nDensityValue;
            public ushort nDensityLevel;
            public ushort nHumanNumber;
        }
    }
}

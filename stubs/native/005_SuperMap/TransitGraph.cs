// Stands in for the absent native engine: the transit graph that 005 loads and searches. Objects
// are zeroed blocks, getters return what was stored for the handle, and the engine's own work
// (reading the line, stop and relation datasets, searching the graph) finds nothing: a load over a
// line and a stop dataset builds an empty graph.
using System;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace TransitGraph
{
    /// <summary>The search parameter block, 480 bytes; its first int is the search mode.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 480)]
    internal struct _UGPTSearchParams
    {
        private long storage;
    }

    /// <summary>The transfer search over a loaded transit graph.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGPTSearch
    {
        private long storage;

        internal static UGPTSearch* New() => NativeStore.Alloc<UGPTSearch>();

        internal static void Delete(UGPTSearch* search) => NativeStore.Free(search);

        internal static void SetLineSetting(UGPTSearch* search, void* dataset, string lineIDField, string nameField, string aliasField,
            string firstTimeField, string lastTimeField, string intervalField, string speedField, string lineTypeField, string lengthField)
            => NativeStore.Set(search, "LineDataset", (IntPtr)dataset);

        internal static void SetFareFields(UGPTSearch* search, string fareTypeField, string startFareRangeField, string startFareField,
            string fareStepField, string fareStepRangeField) => NativeStore.Set(search, "FareTypeField", fareTypeField);

        internal static void SetStopSetting(UGPTSearch* search, void* dataset, string stopIDField, string nameField, string aliasField)
            => NativeStore.Set(search, "StopDataset", (IntPtr)dataset);

        internal static void SetRelationSetting(UGPTSearch* search, void* lineStopDataset, string lineIDField, string stopIDField,
            string serialNumField, void* exitDataset, string stationIDField, string exitIDField, string exitNameCField, string exitNamePYField)
            => NativeStore.Set(search, "RelationDataset", (IntPtr)lineStopDataset);

        /// <summary>Builds the transit graph over the line and stop datasets handed to it; reading their
        /// lines and stops is the engine's work, so the graph holds none. Without both it fails.</summary>
        internal static bool Load(UGPTSearch* search, UGPathAnalyst* pathAnalyst, double snapTolerance, double walkingTolerance, int unit)
            => NativeStore.Get<IntPtr>(search, "LineDataset") != IntPtr.Zero && NativeStore.Get<IntPtr>(search, "StopDataset") != IntPtr.Zero;

        /// <summary>Searches transfer solutions; the stand-in finds none and returns their count, 0.</summary>
        internal static int FindTransferSolutions(UGPTSearch* search, _UGPTSearchParams* parameter) => 0;

        internal static int GetSolutionTransferTime(UGPTSearch* search, int solution) => 0;

        internal static int GetSolutionStepCount(UGPTSearch* search, int solution) => 0;

        internal static int GetSolutionLineCount(UGPTSearch* search, int solution, int step) => 0;

        internal static UGPTResultLine* GetSolutionLine(UGPTSearch* search, int solution, int step, int index) => null;

        /// <summary>Searches transfer guides; the stand-in returns an empty list of them.</summary>
        internal static GeoData.RouteInfos* FindTransferGuides(UGPTSearch* search, _UGPTSearchParams* parameter) => NativeStore.Alloc<GeoData.RouteInfos>();

        /// <summary>Finds the guide that rides the given lines; the stand-in returns an empty guide.</summary>
        internal static GeoData.OgdcRecordCam* FindTransferPath(UGPTSearch* search, _UGPTSearchParams* parameter, long[] lineIDs, int[] startIndexes, int[] endIndexes)
            => NativeStore.Alloc<GeoData.OgdcRecordCam>();

        /// <summary>Finds the lines through a stop; the stand-in finds none and returns their count, 0.</summary>
        internal static int FindLinesByStop(UGPTSearch* search, long stopID) => 0;

        internal static UGPTLineInfo* GetFoundLine(UGPTSearch* search, int index) => null;

        /// <summary>Finds the stops of a line; the stand-in finds none and returns their count, 0.</summary>
        internal static int FindStopsByLine(UGPTSearch* search, long lineID) => 0;

        internal static _UGPTStationInfo* GetFoundStop(UGPTSearch* search, int index) => null;
    }

    /// <summary>The walking-path analyst over the network of station exits.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGPathAnalyst
    {
        private long storage;

        internal static UGPathAnalyst* New() => NativeStore.Alloc<UGPathAnalyst>();

        internal static void Delete(UGPathAnalyst* analyst) => NativeStore.Free(analyst);

        internal static void SetNetwork(UGPathAnalyst* analyst, void* network, string nodeIDField, string edgeIDField, string fNodeIDField, string tNodeIDField)
            => NativeStore.Set(analyst, "Network", (IntPtr)network);
    }

    /// <summary>One line of a transfer solution step.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct UGPTResultLine
    {
        private long storage;

        internal static long GetLineID(UGPTResultLine* line) => NativeStore.Get<long>(line, "LineID");
        internal static int GetStartIndex(UGPTResultLine* line) => NativeStore.Get<int>(line, "StartIndex");
        internal static int GetEndIndex(UGPTResultLine* line) => NativeStore.Get<int>(line, "EndIndex");
        internal static string GetLineName(UGPTResultLine* line) => NativeStore.Get(line, "LineName", "");
        internal static string GetStartName(UGPTResultLine* line) => NativeStore.Get(line, "StartName", "");
        internal static string GetEndName(UGPTResultLine* line) => NativeStore.Get(line, "EndName", "");
        internal static string GetLineAliasName(UGPTResultLine* line) => NativeStore.Get(line, "LineAliasName", "");
        internal static string GetStartAliasName(UGPTResultLine* line) => NativeStore.Get(line, "StartAliasName", "");
        internal static string GetEndAliasName(UGPTResultLine* line) => NativeStore.Get(line, "EndAliasName", "");
    }

    /// <summary>One leg of a transfer guide, riding or walking; the stand-in keeps the leg's first and
    /// last times in its block.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal unsafe struct UGPTRouteInfo
    {
        private long storage;

        /// <summary>The leg's route line (a native geo line), or null.</summary>
        internal static void* GetRoute(UGPTRouteInfo* route) => (void*)NativeStore.Get<IntPtr>(route, "Route");
        internal static double GetStartX(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "StartX");
        internal static double GetStartY(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "StartY");
        internal static double GetEndX(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "EndX");
        internal static double GetEndY(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "EndY");
        internal static int GetStartIndex(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "StartIndex");
        internal static int GetEndIndex(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "EndIndex");
        internal static int GetLineIndex(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "LineIndex");
        internal static int GetFromStationIndex(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "FromStationIndex");
        internal static int GetToStationIndex(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "ToStationIndex");
        internal static int GetLineType(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "LineType");
        internal static bool IsWalk(UGPTRouteInfo* route) => NativeStore.Get<bool>(route, "IsWalk");
        internal static int GetPassCount(UGPTRouteInfo* route) => NativeStore.Get<int>(route, "PassCount");
        internal static string GetLineName(UGPTRouteInfo* route) => NativeStore.Get(route, "LineName", "");
        internal static string GetStartName(UGPTRouteInfo* route) => NativeStore.Get(route, "StartName", "");
        internal static string GetEndName(UGPTRouteInfo* route) => NativeStore.Get(route, "EndName", "");
        internal static string GetLineAliasName(UGPTRouteInfo* route) => NativeStore.Get(route, "LineAliasName", "");
        internal static string GetStartAliasName(UGPTRouteInfo* route) => NativeStore.Get(route, "StartAliasName", "");
        internal static string GetEndAliasName(UGPTRouteInfo* route) => NativeStore.Get(route, "EndAliasName", "");
        internal static double GetWeight(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "Weight");
        internal static double GetDistance(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "Distance");
        internal static double GetFare(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "Fare");
        internal static double GetTime(UGPTRouteInfo* route) => NativeStore.Get<double>(route, "Time");
        internal static GeoData.OgdcTime* GetFirstTime(UGPTRouteInfo* route) => (GeoData.OgdcTime*)route;
        internal static GeoData.OgdcTime* GetLastTime(UGPTRouteInfo* route) => (GeoData.OgdcTime*)route + 1;
    }

    /// <summary>One line of the loaded graph; the stand-in keeps its first and last times and its
    /// fare in its block.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal unsafe struct UGPTLineInfo
    {
        private long storage;

        internal static long GetLineID(UGPTLineInfo* line) => NativeStore.Get<long>(line, "LineID");
        internal static string GetName(UGPTLineInfo* line) => NativeStore.Get(line, "Name", "");
        internal static string GetAliasName(UGPTLineInfo* line) => NativeStore.Get(line, "AliasName", "");
        internal static GeoData.OgdcTime* GetFirstTime(UGPTLineInfo* line) => (GeoData.OgdcTime*)line;
        internal static GeoData.OgdcTime* GetLastTime(UGPTLineInfo* line) => (GeoData.OgdcTime*)line + 1;
        internal static double GetInterval(UGPTLineInfo* line) => NativeStore.Get<double>(line, "Interval");
        internal static double GetSpeed(UGPTLineInfo* line) => NativeStore.Get<double>(line, "Speed");
        internal static double GetLength(UGPTLineInfo* line) => NativeStore.Get<double>(line, "Length");
        internal static int GetLineType(UGPTLineInfo* line) => NativeStore.Get<int>(line, "LineType");
        internal static _UGFare* GetFare(UGPTLineInfo* line) => (_UGFare*)((GeoData.OgdcTime*)line + 2);
    }

    /// <summary>The fare of a line.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal unsafe struct _UGFare
    {
        private long storage;

        internal enum UGFareMode
        {
            UGFM_SINGLEPRICE = 0,
            UGFM_DISTANCE = 1,
            UGFM_STOPS = 2
        }

        internal static UGFareMode GetFareMode(_UGFare* fare) => (UGFareMode)NativeStore.Get<int>(fare, "FareMode");
        internal static double GetStartFare(_UGFare* fare) => NativeStore.Get<double>(fare, "StartFare");
        internal static double GetStartFareRange(_UGFare* fare) => NativeStore.Get<double>(fare, "StartFareRange");
        internal static double GetFareStep(_UGFare* fare) => NativeStore.Get<double>(fare, "FareStep");
        internal static double GetFareStepRange(_UGFare* fare) => NativeStore.Get<double>(fare, "FareStepRange");
    }

    /// <summary>One stop of the loaded graph, 200 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 200)]
    internal unsafe struct _UGPTStationInfo
    {
        private long storage;

        internal static long GetStopID(_UGPTStationInfo* stop) => NativeStore.Get<long>(stop, "StopID");
        internal static string GetName(_UGPTStationInfo* stop) => NativeStore.Get(stop, "Name", "");
        internal static string GetAliasName(_UGPTStationInfo* stop) => NativeStore.Get(stop, "AliasName", "");
    }

    internal unsafe class UGPointTraffic
    {
        internal static class Static
        {
            /// <summary>Constructs a stop in place: the stand-in's block is already zeroed.</summary>
            internal static _UGPTStationInfo* AllocMem_UGPTStationInfo(_UGPTStationInfo* stop) => stop;

            /// <summary>Copies one stop into another: its bytes and its stored values.</summary>
            internal static void CloneStackationInfo(_UGPTStationInfo* target, _UGPTStationInfo* source)
            {
                if (source == null) return;
                *target = *source;
                NativeStore.CopyValues(source, target);
            }
        }
    }

    /// <summary>Date parts of a native time, which holds days since 30 December 1899 as a double.</summary>
    internal static unsafe class UGDC
    {
        private static DateTime Of(GeoData.OgdcTime* time) => DateTime.FromOADate(*(double*)time);

        internal static int Year(GeoData.OgdcTime* time) => Of(time).Year;
        internal static int Month(GeoData.OgdcTime* time) => Of(time).Month;
        internal static int Day(GeoData.OgdcTime* time) => Of(time).Day;
        internal static int Hour(GeoData.OgdcTime* time) => Of(time).Hour;
        internal static int Minute(GeoData.OgdcTime* time) => Of(time).Minute;
        internal static int Second(GeoData.OgdcTime* time) => Of(time).Second;
    }
}

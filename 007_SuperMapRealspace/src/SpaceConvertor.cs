/*
 * Translates values between the managed Realspace enums and the native UGC enums, mostly as
 * mirrored pairs: a To... method for native to managed and a ToUG... method for managed to native,
 * each a switch with one case per member. When a member is added to either side, both methods of
 * the pair need a matching case, or that value will throw or fall back in one direction. The pairs
 * for fly status, stop mode and scene type return a fallback value for unmatched input, and every
 * other converter throws InvalidEnumArgumentException. The class also copies a native string map
 * into a Dictionary, writes a Color into a native UGColorValue3D, and holds two private formulas
 * that convert between camera distance and altitude on a sphere.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace SuperMap.Realspace
{
    // used internally,converts from C# enum to c++ enum value.
    internal static class SpaceConvertor
    {
        /// <summary>
        /// The workspace kind the scene's coordinates follow: 2 takes them as they are, any other
        /// value takes them as degrees. Nothing sets it, so it stays 0.
        /// </summary>
        internal static int ugWorkSpaceTye;

        /// <summary>
        /// The native string map of a theme's memory data as a dictionary, key by key.
        /// </summary>
        internal static unsafe System.Collections.Generic.Dictionary<string, string> ToDictionary(void* pMap)
        {
            // A new dictionary is built on every call, so the caller owns it and later changes to
            // the native map do not reach it.
            System.Collections.Generic.Dictionary<string, string> dictionary = new System.Collections.Generic.Dictionary<string, string>();
            // A null map is treated as having zero entries, so the native count is not asked for
            // and an empty dictionary comes back.
            int count = pMap == null ? 0 : Module1.GetMemoryDataCount(pMap);
            // Entries are read by position from 0 to count - 1, in the order the native side
            // reports them.
            for (int i = 0; i < count; i++)
            {
                // The indexer assignment lets a repeated key replace the earlier value instead of
                // throwing as Add would; for example, entries ("a","1") then ("a","2") leave a
                // mapped to "2".
                dictionary[Module1.GetMemoryDataKey(pMap, i)] = Module1.GetMemoryDataValue(pMap, i);
            }
            return dictionary;
        }

        /// <summary>
        /// Returns sqrt(d² + 2·d·R·cos(tilt) + R²) − R, with R the radius below and tilt in
        /// radians. This is the height above the sphere of a point d along a ray whose angle from
        /// the vertical is tilt. The value under the root is a sum of squares, so it never goes
        /// negative. Worked example: with tilt 0 it gives sqrt((d + R)²) − R = d, so the altitude
        /// equals the distance. With tilt π/2 it gives sqrt(d² + R²) − R, which is less than d.
        /// </summary>
        private static double ComputeAltitude(double distance, double tilt)
        {
            // cos(π − tilt) equals −cos(tilt), so num2 works out to distance + R·cos(tilt). The
            // subtracted term works out to −R²·sin²(tilt).
            double num = Math.Cos(Math.PI - tilt);
            //6.378137E6 is the radius of the earch in the World Geodetic System Ellipsoid 1984
            double num2 = ((distance + 6.378137E6) - ((num + 1.0) * 6.378137E6));
            //4.0680631590769E+13 = 6.378137E6 * 6.378137E6
            return (Math.Sqrt((num2 * num2) - ((((num * num) - 1.0) * 4.0680631590769E+13))) - 6.378137E6);
        }

        /// <summary>
        /// Inverts ComputeAltitude: it solves d² + 2·d·R·cos(tilt) + R² = (altitude + R)² for the
        /// positive root, d = sqrt((altitude + R)² − R²·sin²(tilt)) − R·cos(tilt). With tilt 0 this
        /// reduces to d = altitude. If altitude + R is below R·|sin(tilt)|, the value under the
        /// root is negative, and Math.Sqrt returns NaN.
        /// </summary>
        private static double ComputeDistance(double altitude, double tilt)
        {
            // This is the same −cos(tilt) factor as ComputeAltitude uses, so the two formulas stay
            // exact inverses of each other.
            double num = Math.Cos(Math.PI - tilt);
            // num2 is the distance from the sphere's centre to the given altitude.
            double num2 = altitude + 6.378137E+6;
            //6.378137E6 is the radius of the earch in the World Geodetic System Ellipsoid 1984
            //4.0680631590769E+13 = 6.378137E6 * 6.378137E6
            return ((Math.Sqrt(((((num * num) - 1.0) * 4.0680631590769E+13) + (num2 * num2))) + ((num + 1.0) * 6.378137E6)) - 6.378137E6);
        }


        /// <summary>
        /// Native to managed, the reverse of ToUGFogMode. Only the three fog kinds listed are
        /// accepted.
        /// </summary>
        public static FogMode ToFogMode(UGC.FogMode mode)
        {
            switch (mode)
            {
                case UGC.FogMode.EXP:       return FogMode.EXP;
                case UGC.FogMode.EXP2:      return FogMode.EXP2;
                case UGC.FogMode.LINEAR:    return FogMode.LINEAR;
            }

            // For any native fog value outside the three cases, this throws
            // InvalidEnumArgumentException, carrying the raw integer value.
            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(FogMode));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGLightTypes. It covers point, directional and spot
        /// lights.
        /// </summary>
        public static LightType ToLightType(UGC.LightTypes type)
        {
            switch (type)
            {
                case UGC.LightTypes.LT_POINT:       return LightType.Point;
                case UGC.LightTypes.LT_DIRECTIONAL: return LightType.Directional;
                case UGC.LightTypes.LT_SPOTLIGHT:   return LightType.Spotlight;
            }

            throw new InvalidEnumArgumentException("type", (int)type, typeof(LightType));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGTheme3DType. The five theme kinds map one to one
        /// by name.
        /// </summary>
        public static Theme3DType ToTheme3DType(UGC.UGTheme3D.UGTheme3DType value)
        {
            switch (value)
            {
                case UGC.UGTheme3D.UGTheme3DType.Unique3D: return Theme3DType.Unique3D;
                case UGC.UGTheme3D.UGTheme3DType.Range3D: return Theme3DType.Range3D;
                case UGC.UGTheme3D.UGTheme3DType.Label3D: return Theme3DType.Label3D;
                case UGC.UGTheme3D.UGTheme3DType.Graph3D: return Theme3DType.Graph3D;
                case UGC.UGTheme3D.UGTheme3DType.Custom3D: return Theme3DType.Custom3D;
            }

            throw new InvalidEnumArgumentException("value", (int)value, typeof(Theme3DType));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGClass3DType. Each UGC3D_ prefixed class type maps
        /// to the RangeMode3D member with the same suffix.
        /// </summary>
        public static RangeMode3D ToRangeMode3D(UGC.UGTheme3D.UGClass3DType type)
        {
            switch (type)
            {
                case UGC.UGTheme3D.UGClass3DType.UGC3D_EqualInterval: return RangeMode3D.EqualInterval;
                case UGC.UGTheme3D.UGClass3DType.UGC3D_SquareRoot: return RangeMode3D.SquareRoot;
                case UGC.UGTheme3D.UGClass3DType.UGC3D_StdDeviation: return RangeMode3D.StdDeviation;
                case UGC.UGTheme3D.UGClass3DType.UGC3D_Logarithm: return RangeMode3D.Logarithm;
                case UGC.UGTheme3D.UGClass3DType.UGC3D_Quantile: return RangeMode3D.Quantile;
                case UGC.UGTheme3D.UGClass3DType.UGC3D_CustomInterval: return RangeMode3D.CustomInterval;
            }

            throw new InvalidEnumArgumentException("type", (int)type, typeof(RangeMode3D));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGWalkingMode. WM_WMNULL becomes WalkingMode.None.
        /// </summary>
        public static WalkingMode ToWalkingMode(UGC.UGWalkingMode eMode)
        {
            switch (eMode)
            {
                case UGC.UGWalkingMode.WM_WMNULL: return WalkingMode.None;
                case UGC.UGWalkingMode.WM_BYKEYBOARD: return WalkingMode.ByKeyboard;
                case UGC.UGWalkingMode.WM_AUTOWALK: return WalkingMode.AutoWalk;
                case UGC.UGWalkingMode.WM_AUTORUN: return WalkingMode.AutoRun;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(WalkingMode));
        }

        /// <summary>
        /// Native to managed, the reverse of ToScreenUnits. Only ratio and pixel units are mapped.
        /// </summary>
        public static ScreenCoordinateUnit ToScreenCoordinateUnit(UGC.ScreenUnits unit)
        {
            switch (unit)
            {
                case UGC.ScreenUnits.RATIO: return ScreenCoordinateUnit.Ratio;
                case UGC.ScreenUnits.PIXEL: return ScreenCoordinateUnit.Pixel;
            }

            throw new InvalidEnumArgumentException("unit", (int)unit, typeof(ScreenCoordinateUnit));
        }

        /// <summary>
        /// Takes the native layer data type as a plain int, not an enum. The same integers must be
        /// kept paired with ToUGLayer3DDataType.
        /// </summary>
        public static Layer3DVectorFileDataType ToLayer3DVectorFileDataType(int ugLayer3dType)
        {
            switch (ugLayer3dType)
            {
                // Worked example: 1 gives Point and 203 gives Model. An integer between the listed
                // ones, such as 2 or 6, matches no case and reaches the throw.
                case 1:
                    return Layer3DVectorFileDataType.Point;
                case 3:
                    return Layer3DVectorFileDataType.Line;
                case 4:
                    return Layer3DVectorFileDataType.Network;
                case 5:
                    return Layer3DVectorFileDataType.Region;
                case 7:
                    return Layer3DVectorFileDataType.Text;
                case 203:
                    return Layer3DVectorFileDataType.Model;
                case 205:
                    return Layer3DVectorFileDataType.Network3D;
            }

            // The exception reports the unmatched integer as it was passed in, since no cast is
            // needed.
            throw new InvalidEnumArgumentException("ugLayer3dType", ugLayer3dType, typeof(Layer3DVectorFileDataType));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGStereoMode. All seven stereo modes map by
        /// identical names.
        /// </summary>
        public static StereoMode ToStereoMode(UGC.StereoMode mode)
        {
            switch (mode)
            {
                case UGC.StereoMode.Anaglyphic: return StereoMode.Anaglyphic;
                case UGC.StereoMode.QuadBuffer: return StereoMode.QuadBuffer;
                case UGC.StereoMode.HorizontalSplit: return StereoMode.HorizontalSplit;
                case UGC.StereoMode.VerticalSplit: return StereoMode.VerticalSplit;
                case UGC.StereoMode.OculusVR: return StereoMode.OculusVR;
                case UGC.StereoMode.Htcvive_VR: return StereoMode.Htcvive_VR;
                case UGC.StereoMode.Autostereoscopic3D: return StereoMode.Autostereoscopic3D;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(StereoMode));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGParallaxMode. Only negative and positive parallax
        /// are mapped.
        /// </summary>
        public static ParallaxMode ToParallaxMode(UGC.ParallaxMode mode)
        {
            switch (mode)
            {
                case UGC.ParallaxMode.NegativeParallax: return ParallaxMode.NegativeParallax;
                case UGC.ParallaxMode.PositiveParallax: return ParallaxMode.PositiveParallax;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(ParallaxMode));
        }

        /// <summary>
        /// Unlike most converters here, this one does not throw on an unmatched value.
        /// </summary>
        public static FlyStatus ToFlyStatus(UGC.UGFlyStatus mode)
        {
            switch (mode)
            {
                case UGC.UGFlyStatus.Stop: return FlyStatus.Stop;
                case UGC.UGFlyStatus.Pause: return FlyStatus.Pause;
                case UGC.UGFlyStatus.Play: return FlyStatus.Play;
            }

            // An unmatched native status gives default(FlyStatus), the managed member whose value
            // is 0.
            return default(FlyStatus);
        }

        /// <summary>
        /// Unmatched input falls back the same way as ToFlyStatus, instead of throwing.
        /// </summary>
        public static StopMode ToStopMode(UGC.UGStopMode mode)
        {
            switch (mode)
            {
                case UGC.UGStopMode.Wait: return StopMode.Wait;
                case UGC.UGStopMode.Rotation: return StopMode.Rotation;
            }
            // This returns the StopMode member with value 0. ToUGStopMode, in the other direction,
            // falls back to Wait by name.
            return default(StopMode);
        }

        /// <summary>
        /// Native to managed, the reverse of ToUG3DGraphType. It covers bar, pie and stacked bar
        /// graphs.
        /// </summary>
        public static Theme3DGraphType ToTheme3DGraphType(UGC.UG3DGraph.UGGraphType type)
        {
            switch (type)
            {
                case UGC.UG3DGraph.UGGraphType.Bar:
                    return Theme3DGraphType.Bar;
                case UGC.UG3DGraph.UGGraphType.Pie:
                    return Theme3DGraphType.Pie;
                case UGC.UG3DGraph.UGGraphType.StackedBar:
                    return Theme3DGraphType.StackedBar;
            }

            throw new InvalidEnumArgumentException("type", (int)type, typeof(Theme3DGraphType));
        }

        /// <summary>
        /// Only two native scene types are recognized, and any other value falls back without
        /// throwing.
        /// </summary>
        public static SceneType ToSceneType(UGC.SceneType ugScenetype)
        {
            switch (ugScenetype)
            {
                // The native SceneEarth becomes the managed Globe.
                case UGC.SceneType.SceneEarth:
                    return SceneType.Globe;

                case UGC.SceneType.NoneEarthFlat:
                    return SceneType.NonEarthFlat;
            }

            // Unmatched values give default(SceneType), the member whose value is 0.
            return default(SceneType); // default
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGPixelToGlobalMode. Only terrain, and terrain
        /// together with models, are mapped.
        /// </summary>
        public static PixelToGlobeMode ToPixelToGlobalMode(UGC.UGPixelToGlobalMode eMode)
        {
            switch (eMode)
            {
                case UGC.UGPixelToGlobalMode.UGP2GM_Terrain: return PixelToGlobeMode.Terrain;
                case UGC.UGPixelToGlobalMode.UGP2GM_TerrainAndModel: return PixelToGlobeMode.TerrainAndModel;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(PixelToGlobeMode));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGMultiViewportMode. Some names differ between the
        /// two sides, so the case pairs must be kept in step by hand.
        /// </summary>
        public static MultiViewportMode ToMultiViewportMode(UGC.MultiViewportMode eMode)
        {
            switch (eMode)
            {
                case UGC.MultiViewportMode.MTV_NONE: return MultiViewportMode.None;
                case UGC.MultiViewportMode.MTV_HORIZONTALSPLIT: return MultiViewportMode.Horizontal;
                case UGC.MultiViewportMode.MTV_VERTICALSPLIT: return MultiViewportMode.Vertical;
                case UGC.MultiViewportMode.MTV_QUADSPLIT: return MultiViewportMode.Quad;
                // The native apex split corresponds to the managed Triple mode.
                case UGC.MultiViewportMode.MTV_APEXSPLIT: return MultiViewportMode.Triple;
                case UGC.MultiViewportMode.MTV_VERTICALTRISECTIONSPLIT: return MultiViewportMode.VerticalTrisection;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(MultiViewportMode));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGSpliterOrientation. Only horizontal and vertical
        /// are mapped.
        /// </summary>
        public static SplitterOrientation ToSpliterOrientation(UGC.SplitterOrientation eValue)
        {
            switch (eValue)
            {
                case UGC.SplitterOrientation.Horizontal: return SplitterOrientation.Horizontal;
                case UGC.SplitterOrientation.Vertical: return SplitterOrientation.Vertical;
            }

            // The exception names the argument "mode".
            throw new InvalidEnumArgumentException("mode", (int)eValue, typeof(SplitterOrientation));
        }

        /// <summary>
        /// Native to managed, the reverse of ToUGModelSymMatchMode. The native PipeLine becomes
        /// AlignPipeLine.
        /// </summary>
        public static ModelSymbolMatchMode ToRealspaceModelSymMatchMode(UGC.UGModelSymMatchMode eMode)
        {
            switch (eMode)
            {
                case UGC.UGModelSymMatchMode.None: return ModelSymbolMatchMode.None;
                case UGC.UGModelSymMatchMode.PipeLine: return ModelSymbolMatchMode.AlignPipeLine;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(ModelSymbolMatchMode));
        }

        // 将C#的fogMode类型转换为C++的UGFogMode类型
        public static UGC.FogMode ToUGFogMode(FogMode mode)
        {
            // Managed to native, the counterpart of ToFogMode.
            switch (mode)
            {
                case FogMode.EXP: return UGC.FogMode.EXP;
                case FogMode.EXP2: return UGC.FogMode.EXP2;
                case FogMode.LINEAR: return UGC.FogMode.LINEAR;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(FogMode));
        }

        // 将C#的LightType类型转换为C++的UGLightTypes的类型
        public static UGC.LightTypes ToUGLightTypes(LightType type)
        {
            // Managed to native, the counterpart of ToLightType.
            switch (type)
            {
                case LightType.Point: return UGC.LightTypes.LT_POINT;
                case LightType.Directional: return UGC.LightTypes.LT_DIRECTIONAL;
                case LightType.Spotlight: return UGC.LightTypes.LT_SPOTLIGHT;                
            }

            throw new InvalidEnumArgumentException("type", (int)type, typeof(LightType));
        }

        //将C#的Color类型转为C++的UGColorValue3D类型
        public unsafe static void ToUGColorValue3D(Color fromColor, void* toColor)
        {
            // Passes the four Color channel bytes, each 0 to 255, straight to the native setter.
            // toColor must point to a UGColorValue3D that the caller allocates and owns, because
            // the pointer cast is not checked.
            Module1.SetColorValue3D((UGC.UGColorValue3D*)toColor, fromColor.R, fromColor.G, fromColor.B, fromColor.A);
        }

        // 将C#的Theme3DType类型转换为C++的UGTheme3DType类型
        public static UGC.UGTheme3D.UGTheme3DType ToUGTheme3DType(Theme3DType value)
        {
            // Managed to native, the counterpart of ToTheme3DType.
            switch (value)
            {
                case Theme3DType.Unique3D: return UGC.UGTheme3D.UGTheme3DType.Unique3D;
                case Theme3DType.Range3D: return UGC.UGTheme3D.UGTheme3DType.Range3D;
                case Theme3DType.Label3D: return UGC.UGTheme3D.UGTheme3DType.Label3D;
                case Theme3DType.Graph3D: return UGC.UGTheme3D.UGTheme3DType.Graph3D;
                case Theme3DType.Custom3D: return UGC.UGTheme3D.UGTheme3DType.Custom3D;
            }

            throw new InvalidEnumArgumentException("value", (int)value, typeof(Theme3DType));
        }

        public static UGC.UGTheme3D.UGClass3DType ToUGClass3DType(RangeMode3D mode)
        {
            // Managed to native, the counterpart of ToRangeMode3D.
            switch (mode)
            {
                case RangeMode3D.EqualInterval: return UGC.UGTheme3D.UGClass3DType.UGC3D_EqualInterval;
                case RangeMode3D.SquareRoot: return UGC.UGTheme3D.UGClass3DType.UGC3D_SquareRoot;
                case RangeMode3D.StdDeviation: return UGC.UGTheme3D.UGClass3DType.UGC3D_StdDeviation;
                case RangeMode3D.Logarithm: return UGC.UGTheme3D.UGClass3DType.UGC3D_Logarithm;
                case RangeMode3D.Quantile: return UGC.UGTheme3D.UGClass3DType.UGC3D_Quantile;
                case RangeMode3D.CustomInterval: return UGC.UGTheme3D.UGClass3DType.UGC3D_CustomInterval;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(RangeMode3D));
        }

        public static UGC.UGWalkingMode ToUGWalkingMode(WalkingMode eMode)
        {
            switch (eMode)
            {
                // WalkingMode.None maps to the native null mode, WM_WMNULL.
                case WalkingMode.None: return UGC.UGWalkingMode.WM_WMNULL; 
                case WalkingMode.ByKeyboard: return UGC.UGWalkingMode.WM_BYKEYBOARD;
                case WalkingMode.AutoWalk: return UGC.UGWalkingMode.WM_AUTOWALK;
                case WalkingMode.AutoRun: return UGC.UGWalkingMode.WM_AUTORUN;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(WalkingMode));
        }

        public static UGC.ScreenUnits ToScreenUnits(ScreenCoordinateUnit unit)
        {
            // Managed to native, the counterpart of ToScreenCoordinateUnit.
            switch (unit)
            {
                case ScreenCoordinateUnit.Ratio: return UGC.ScreenUnits.RATIO;
                case ScreenCoordinateUnit.Pixel: return UGC.ScreenUnits.PIXEL;
            }

            throw new InvalidEnumArgumentException("unit", (int)unit, typeof(ScreenCoordinateUnit));
        }

        public static int ToUGLayer3DDataType(Layer3DVectorFileDataType lay3dVectorFileType)
        {
            // The returned integers mirror the cases in ToLayer3DVectorFileDataType. For example,
            // Region gives 5 and Network3D gives 205.
            switch (lay3dVectorFileType)
            {
                case Layer3DVectorFileDataType.Point:
                    return 1;
                case Layer3DVectorFileDataType.Line:
                    return 3;
                case Layer3DVectorFileDataType.Network:
                    return 4;
                case Layer3DVectorFileDataType.Region:
                    return 5;
                case Layer3DVectorFileDataType.Text:
                    return 7;
                case Layer3DVectorFileDataType.Model:
                    return 203;
                case Layer3DVectorFileDataType.Network3D:
                    return 205;
            }

            // A managed value outside these seven members, such as an int cast to the enum,
            // throws.
            throw new InvalidEnumArgumentException("lay3dVectorFileType", (int)lay3dVectorFileType, typeof(Layer3DVectorFileDataType));
        }

        public static UGC.StereoMode ToUGStereoMode(StereoMode mode)
        {
            // Managed to native, the counterpart of ToStereoMode.
            switch (mode)
            {
                case StereoMode.Anaglyphic: return UGC.StereoMode.Anaglyphic;
                case StereoMode.QuadBuffer: return UGC.StereoMode.QuadBuffer;
                case StereoMode.HorizontalSplit: return UGC.StereoMode.HorizontalSplit;
                case StereoMode.VerticalSplit: return UGC.StereoMode.VerticalSplit;
                case StereoMode.OculusVR: return UGC.StereoMode.OculusVR;
                case StereoMode.Htcvive_VR: return UGC.StereoMode.Htcvive_VR;
                case StereoMode.Autostereoscopic3D: return UGC.StereoMode.Autostereoscopic3D;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(StereoMode));
        }

        public static UGC.ParallaxMode ToUGParallaxMode(ParallaxMode mode)
        {
            // Managed to native, the counterpart of ToParallaxMode.
            switch (mode)
            {
                case ParallaxMode.NegativeParallax: return UGC.ParallaxMode.NegativeParallax;
                case ParallaxMode.PositiveParallax: return UGC.ParallaxMode.PositiveParallax;
            }

            throw new InvalidEnumArgumentException("mode", (int)mode, typeof(ParallaxMode));
        }

        public static UGC.UGFlyStatus ToUGFlyStatus(FlyStatus mode)
        {
            switch (mode)
            {
                case FlyStatus.Stop: return UGC.UGFlyStatus.Stop;
                case FlyStatus.Pause: return UGC.UGFlyStatus.Pause;
                case FlyStatus.Play: return UGC.UGFlyStatus.Play;
            }

            // Any other managed status falls back to the native Stop, named explicitly rather than
            // by default value.
            return UGC.UGFlyStatus.Stop;
        }

        public static UGC.UGStopMode ToUGStopMode(StopMode mode)
        {
            switch (mode)
            {
                case StopMode.Wait: return UGC.UGStopMode.Wait;
                case StopMode.Rotation: return UGC.UGStopMode.Rotation;
            }

            // Any other managed mode falls back to the native Wait.
            return UGC.UGStopMode.Wait;
        }

        public static UGC.UG3DGraph.UGGraphType ToUG3DGraphType(Theme3DGraphType type)
        {
            // Managed to native, the counterpart of ToTheme3DGraphType.
            switch (type)
            {
                case Theme3DGraphType.Bar:
                    return UGC.UG3DGraph.UGGraphType.Bar;
                case Theme3DGraphType.Pie:
                    return UGC.UG3DGraph.UGGraphType.Pie;
                case Theme3DGraphType.StackedBar:
                    return UGC.UG3DGraph.UGGraphType.StackedBar;
            }

            throw new InvalidEnumArgumentException("type", (int)type, typeof(Theme3DGraphType));
        }

        public static UGC.SceneType ToUGSceneType(SceneType sceneType)
        {
            switch (sceneType)
            {
                case SceneType.Globe:
                    return UGC.SceneType.SceneEarth;

                case SceneType.NonEarthFlat:
                    return UGC.SceneType.NoneEarthFlat;
            }

            // Any other managed scene type becomes a native earth scene, with no exception.
            return UGC.SceneType.SceneEarth; // default
        }

        public static UGC.UGPixelToGlobalMode ToUGPixelToGlobalMode(PixelToGlobeMode eMode)
        {
            // Managed to native, the counterpart of ToPixelToGlobalMode.
            switch (eMode)
            {
                case PixelToGlobeMode.Terrain: return UGC.UGPixelToGlobalMode.UGP2GM_Terrain;
                case PixelToGlobeMode.TerrainAndModel: return UGC.UGPixelToGlobalMode.UGP2GM_TerrainAndModel;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(PixelToGlobeMode));
        }

        public static UGC.MultiViewportMode ToUGMultiViewportMode(MultiViewportMode eMode)
        {
            switch (eMode)
            {
                case MultiViewportMode.None: return UGC.MultiViewportMode.MTV_NONE;
                case MultiViewportMode.Horizontal: return UGC.MultiViewportMode.MTV_HORIZONTALSPLIT;
                case MultiViewportMode.Vertical: return UGC.MultiViewportMode.MTV_VERTICALSPLIT;
                case MultiViewportMode.Quad: return UGC.MultiViewportMode.MTV_QUADSPLIT;
                // Triple goes back to the native apex split, keeping the round trip with
                // ToMultiViewportMode intact.
                case MultiViewportMode.Triple: return UGC.MultiViewportMode.MTV_APEXSPLIT;
                case MultiViewportMode.VerticalTrisection: return UGC.MultiViewportMode.MTV_VERTICALTRISECTIONSPLIT;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(MultiViewportMode));
        }

        public static UGC.SplitterOrientation ToUGSpliterOrientation(SplitterOrientation eValue)
        {
            // Managed to native, the counterpart of ToSpliterOrientation.
            switch (eValue)
            {
                case SplitterOrientation.Horizontal: return UGC.SplitterOrientation.Horizontal;
                case SplitterOrientation.Vertical: return UGC.SplitterOrientation.Vertical;
            }

            throw new InvalidEnumArgumentException("mode", (int)eValue, typeof(SplitterOrientation));
        }

        public static UGC.UGModelSymMatchMode ToUGModelSymMatchMode(ModelSymbolMatchMode eMode)
        {
            // Managed to native, the counterpart of ToRealspaceModelSymMatchMode.
            switch (eMode)
            {
                case ModelSymbolMatchMode.None: return UGC.UGModelSymMatchMode.None;
                case ModelSymbolMatchMode.AlignPipeLine: return UGC.UGModelSymMatchMode.PipeLine;
            }

            throw new InvalidEnumArgumentException("mode", (int)eMode, typeof(ModelSymbolMatchMode));
        }

        public static UGC.MultiComputerRenderIndex ToUGMultiComputerRenderIndex(MultiComputerRenderIndex eIndex)
        {
            // Each of the six render directions maps to the native index whose name adds the
            // Index_ prefix.
            switch (eIndex)
            {
                case MultiComputerRenderIndex.Front: return UGC.MultiComputerRenderIndex.Index_Front;
                case MultiComputerRenderIndex.Left: return UGC.MultiComputerRenderIndex.Index_Left;
                case MultiComputerRenderIndex.Right: return UGC.MultiComputerRenderIndex.Index_Right;
                case MultiComputerRenderIndex.Back: return UGC.MultiComputerRenderIndex.Index_Back;
                case MultiComputerRenderIndex.Top: return UGC.MultiComputerRenderIndex.Index_Top;
                case MultiComputerRenderIndex.Bottom: return UGC.MultiComputerRenderIndex.Index_Bottom;
            }

            // A value outside the six directions throws, and the exception names the argument
            // "index".
            throw new InvalidEnumArgumentException("index", (int)eIndex, typeof(MultiComputerRenderIndex));
        }
    }
}

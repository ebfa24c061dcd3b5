// Stands in for the absent native engine: its geometry objects. A geometry is a block with its
// type, its style and, for the point-based kinds, its parts (each a native point array the
// geometry owns) kept in the shared value store. Moving, turning, scaling and mirroring the stored
// points, and their bounds, are plain; the engine's own work (conversions, XML, spatial
// analysis) returns an empty result or its failure code.
using System;
using System.Collections.Generic;
using SuperMap.Data;
using NativeLayouts;

namespace UGC
{
    internal unsafe partial struct UGGeometry
    {
        private const string TypeKey = "Type", StyleKey = "Style", Parts2D = "Parts2D", Parts3D = "Parts3D";

        /// <summary>One part: a native point array and its length.</summary>
        private struct Part
        {
            internal IntPtr Points;
            internal int Count;
        }

        internal static UGGeometry* New(Type type)
        {
            UGGeometry* geometry = (UGGeometry*)NativeStore.Alloc(64);
            NativeStore.Set(geometry, TypeKey, type);
            return geometry;
        }

        internal static Type GetType(UGGeometry* geometry) => NativeStore.Get(geometry, TypeKey, Type.UGC_POINT);

        internal static UGGeometry* Clone(UGGeometry* geometry)
        {
            if (geometry == null) return null;
            UGGeometry* copy = (UGGeometry*)NativeStore.Alloc(64);
            NativeStore.CopyValues(geometry, copy);
            foreach (string key in new[] { Parts2D, Parts3D })
            {
                List<Part> parts = NativeStore.Get<List<Part>>(geometry, key);
                if (parts == null) continue;
                int size = key == Parts2D ? sizeof(OgdcPoint2D) : sizeof(OgdcPoint3D);
                List<Part> copied = new List<Part>();
                foreach (Part part in parts) copied.Add(NewPart((void*)part.Points, part.Count, size));
                NativeStore.Set(copy, key, copied);
            }
            List<IntPtr> children = NativeStore.Get<List<IntPtr>>(geometry, "Compound");
            if (children != null)
            {
                List<IntPtr> copies = new List<IntPtr>();
                foreach (IntPtr child in children) copies.Add((IntPtr)Clone((UGGeometry*)child));
                NativeStore.Set(copy, "Compound", copies);
            }
            foreach (string key in new[] { StyleKey, "TextStyle" })
            {
                IntPtr style = NativeStore.Get<IntPtr>(geometry, key);
                if (style == IntPtr.Zero) continue;
                void* styleCopy = NativeStore.Alloc(Math.Max(sizeof(UGStyle), sizeof(UGTextStyle)));
                NativeStore.CopyValues((void*)style, styleCopy);
                NativeStore.Set(copy, key, (IntPtr)styleCopy);
            }
            foreach (string key in new[] { "SubTexts", "SubTexts3D" })
            {
                List<IntPtr> subTexts = NativeStore.Get<List<IntPtr>>(geometry, key);
                if (subTexts == null) continue;
                List<IntPtr> copies = new List<IntPtr>();
                foreach (IntPtr subText in subTexts) { void* subCopy = NativeStore.Alloc(64); NativeStore.CopyValues((void*)subText, subCopy); copies.Add((IntPtr)subCopy); }
                NativeStore.Set(copy, key, copies);
            }
            return copy;
        }

        internal static void ugcCopy(UGGeometry* source, UGGeometry* target)
        {
            UGGeometry* copy = Clone(source);
            ClearParts(target);
            NativeStore.CopyValues(copy, target);
            NativeStore.Free(copy);
        }

        internal static UGGeometry* ugcClone(UGGeometry* geometry) => Clone(geometry);

        internal UGGeometry* Clone()
        {
            fixed (UGGeometry* self = &this) return Clone(self);
        }

        internal static void Delete(UGGeometry* geometry)
        {
            if (geometry == null) return;
            ClearParts(geometry);
            List<IntPtr> children = NativeStore.Get<List<IntPtr>>(geometry, "Compound");
            if (children != null) foreach (IntPtr child in children) Delete((UGGeometry*)child);
            NativeStore.Free((void*)NativeStore.Get<IntPtr>(geometry, StyleKey));
            NativeStore.Free(geometry);
        }

        private static void ClearParts(UGGeometry* geometry)
        {
            foreach (string key in new[] { Parts2D, Parts3D })
            {
                List<Part> parts = NativeStore.Get<List<Part>>(geometry, key);
                if (parts == null) continue;
                foreach (Part part in parts) NativeStore.Free((void*)part.Points);
                NativeStore.Set<List<Part>>(geometry, key, null);
            }
        }

        internal static UGStyle* GetStyle(UGGeometry* geometry)
        {
            IntPtr style = NativeStore.Get<IntPtr>(geometry, StyleKey);
            if (style == IntPtr.Zero)
            {
                style = (IntPtr)NativeStore.Alloc(sizeof(UGStyle));
                NativeStore.Set(geometry, StyleKey, style);
            }
            return (UGStyle*)style;
        }

        internal static void SetStyle(UGGeometry* geometry, UGStyle* style)
        {
            UGStyle* own = GetStyle(geometry);
            if (style == null) NativeStore.CopyValues(null, own);
            else if (style != own) NativeStore.CopyValues(style, own);
        }

        // ----- parts -----

        private static Part NewPart(void* points, int count, int size)
        {
            void* block = NativeStore.Alloc(Math.Max(count, 1) * size);
            Buffer.MemoryCopy(points, block, (long)count * size, (long)count * size);
            return new Part { Points = (IntPtr)block, Count = count };
        }

        private static List<Part> Parts(UGGeometry* geometry, string key)
        {
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, key);
            if (parts == null) NativeStore.Set(geometry, key, parts = new List<Part>());
            return parts;
        }

        private static string KeyOf(UGGeometry* geometry) => NativeStore.Get<List<Part>>(geometry, Parts3D) != null ? Parts3D : Parts2D;

        internal static int InsertPart(UGGeometry* geometry, int index, OgdcPoint2D* points, int count)
        {
            List<Part> parts = Parts(geometry, Parts2D);
            if (index < 0 || index > parts.Count || count < 0) return 0;
            parts.Insert(index, NewPart(points, count, sizeof(OgdcPoint2D)));
            return 1;
        }

        internal static int InsertPart(UGGeometry* geometry, int index, OgdcPoint3D* points, int count)
        {
            List<Part> parts = Parts(geometry, Parts3D);
            if (index < 0 || index > parts.Count || count < 0) return 0;
            parts.Insert(index, NewPart(points, count, sizeof(OgdcPoint3D)));
            return 1;
        }

        /// <summary>A region keeps each ring closed: a ring whose last point is not its first gets
        /// the first again at its end.</summary>
        internal static int InsertRing(UGGeometry* geometry, int index, OgdcPoint2D* points, int count)
        {
            if (count < 1 || points[0].Equals(points[count - 1])) return InsertPart(geometry, index, points, count);
            OgdcPoint2D[] ring = new OgdcPoint2D[count + 1];
            for (int i = 0; i < count; i++) ring[i] = points[i];
            ring[count] = points[0];
            fixed (OgdcPoint2D* closed = ring) return InsertPart(geometry, index, closed, count + 1);
        }

        internal static int InsertRing(UGGeometry* geometry, int index, OgdcPoint3D* points, int count)
        {
            if (count < 1 || points[0].Equals(points[count - 1])) return InsertPart(geometry, index, points, count);
            OgdcPoint3D[] ring = new OgdcPoint3D[count + 1];
            for (int i = 0; i < count; i++) ring[i] = points[i];
            ring[count] = points[0];
            fixed (OgdcPoint3D* closed = ring) return InsertPart(geometry, index, closed, count + 1);
        }

        internal static int RemovePart(UGGeometry* geometry, int index)
        {
            List<Part> parts = Parts(geometry, KeyOf(geometry));
            if (index < 0 || index >= parts.Count) return 0;
            NativeStore.Free((void*)parts[index].Points);
            parts.RemoveAt(index);
            return 1;
        }

        internal static int GetPartCount(UGGeometry* geometry) => NativeStore.Get<List<Part>>(geometry, KeyOf(geometry))?.Count ?? 0;

        internal static int GetPartPointCount(UGGeometry* geometry, int index)
        {
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, KeyOf(geometry));
            return parts != null && index >= 0 && index < parts.Count ? parts[index].Count : 0;
        }

        internal static OgdcPoint2D* GetPartPoints2D(UGGeometry* geometry, int index)
        {
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, Parts2D);
            return parts != null && index >= 0 && index < parts.Count ? (OgdcPoint2D*)parts[index].Points : null;
        }

        internal static OgdcPoint3D* GetPartPoints3D(UGGeometry* geometry, int index)
        {
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, Parts3D);
            return parts != null && index >= 0 && index < parts.Count ? (OgdcPoint3D*)parts[index].Points : null;
        }

        internal static int ReversePart(UGGeometry* geometry)
        {
            string key = KeyOf(geometry);
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, key);
            if (parts == null) return 0;
            foreach (Part part in parts)
            {
                if (key == Parts2D) Reverse((OgdcPoint2D*)part.Points, part.Count);
                else Reverse((OgdcPoint3D*)part.Points, part.Count);
            }
            return 1;
        }

        private static void Reverse<T>(T* points, int count) where T : unmanaged
        {
            for (int i = 0, j = count - 1; i < j; i++, j--) { T t = points[i]; points[i] = points[j]; points[j] = t; }
        }

        // ----- plain geometry of the stored points -----

        /// <summary>Applies a map to every stored x, y pair (parts, the X and Y of a point or of each
        /// sub-text, the centre of a shape, the members of a compound).</summary>
        private static void Transform(UGGeometry* geometry, Func<double, double, (double, double)> map)
        {
            foreach (string key in new[] { Parts2D, Parts3D })
            {
                List<Part> parts = NativeStore.Get<List<Part>>(geometry, key);
                if (parts == null) continue;
                foreach (Part part in parts)
                    for (int i = 0; i < part.Count; i++)
                    {
                        double* xy = key == Parts2D ? &((OgdcPoint2D*)part.Points)[i].x : &((OgdcPoint3D*)part.Points)[i].x;
                        (xy[0], xy[1]) = map(xy[0], xy[1]);
                    }
            }
            MapXY(geometry, map);
            foreach (string key in new[] { "SubTexts", "SubTexts3D" })
                foreach (IntPtr subText in NativeStore.Get<List<IntPtr>>(geometry, key) ?? new List<IntPtr>()) MapXY((void*)subText, map);
            foreach (IntPtr member in NativeStore.Get<List<IntPtr>>(geometry, "Compound") ?? new List<IntPtr>()) Transform((UGGeometry*)member, map);
            if (NativeStore.Get<object>(geometry, "Center") is OgdcPoint2D center)
            {
                var (x, y) = map(center.x, center.y);
                NativeStore.Set(geometry, "Center", new OgdcPoint2D { x = x, y = y });
            }
        }

        private static void MapXY(void* block, Func<double, double, (double, double)> map)
        {
            if (NativeStore.Get<object>(block, "X") != null)
            {
                var (x, y) = map(NativeStore.Get<double>(block, "X"), NativeStore.Get<double>(block, "Y"));
                NativeStore.Set(block, "X", x);
                NativeStore.Set(block, "Y", y);
            }
        }

        internal static void GetBounds(UGGeometry* geometry, out double left, out double bottom, out double right, out double top)
        {
            double l = double.MaxValue, b = double.MaxValue, r = double.MinValue, t = double.MinValue;
            Transform(geometry, (x, y) => { l = Math.Min(l, x); b = Math.Min(b, y); r = Math.Max(r, x); t = Math.Max(t, y); return (x, y); });
            if (l > r) l = b = r = t = 0;
            left = l; bottom = b; right = r; top = t;
        }

        internal static void Offset(UGGeometry* geometry, double dx, double dy) => Transform(geometry, (x, y) => (x + dx, y + dy));

        internal static void Rotate(UGGeometry* geometry, double baseX, double baseY, double angle)
        {
            double c = Math.Cos(angle * Math.PI / 180), s = Math.Sin(angle * Math.PI / 180);
            Transform(geometry, (x, y) => (baseX + (x - baseX) * c - (y - baseY) * s, baseY + (x - baseX) * s + (y - baseY) * c));
        }

        internal static void Resize(UGGeometry* geometry, double left, double bottom, double right, double top)
        {
            GetBounds(geometry, out double l, out double b, out double r, out double t);
            double sx = r > l ? (right - left) / (r - l) : 1, sy = t > b ? (top - bottom) / (t - b) : 1;
            Transform(geometry, (x, y) => (left + (x - l) * sx, bottom + (y - b) * sy));
        }

        internal static void Mirror(UGGeometry* geometry, double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1, dy = y2 - y1, d = dx * dx + dy * dy;
            if (d == 0) return;
            Transform(geometry, (x, y) =>
            {
                double k = ((x - x1) * dx + (y - y1) * dy) / d;
                double px = x1 + k * dx, py = y1 + k * dy;
                return (2 * px - x, 2 * py - y);
            });
        }

        /// <summary>The summed lengths of the polylines of the parts.</summary>
        internal static double GetLength(UGGeometry* geometry)
        {
            double length = 0;
            List<Part> parts = NativeStore.Get<List<Part>>(geometry, Parts2D);
            if (parts != null)
                foreach (Part part in parts)
                {
                    OgdcPoint2D* p = (OgdcPoint2D*)part.Points;
                    for (int i = 1; i < part.Count; i++) length += Math.Sqrt((p[i].x - p[i - 1].x) * (p[i].x - p[i - 1].x) + (p[i].y - p[i - 1].y) * (p[i].y - p[i - 1].y));
                }
            return length;
        }

        // ----- the engine's own work -----

        internal static void GetInnerPoint(UGGeometry* geometry, out double x, out double y) { x = 0; y = 0; }
        internal static int FromXML(UGGeometry* geometry, string xml) => 0;
        internal static string ToXML(UGGeometry* geometry) => string.Empty;
        internal static UGGeoLine* ConvertToLine(UGGeometry* geometry, int segmentCount) => null;
        internal static UGGeoRegion* ConvertToRegion(UGGeometry* geometry, int segmentCount) => null;
    }
}

namespace UGC
{
    internal unsafe partial struct UGGeoRegion
    {
        internal static int ugcInsertPart(UGGeoRegion* region, int index, OgdcPoint2D* points, int count) => UGGeometry.InsertRing((UGGeometry*)region, index, points, count);
        internal static int ugcRemovePart(UGGeoRegion* region, int index) => UGGeometry.RemovePart((UGGeometry*)region, index);
    }
}

internal unsafe partial class Module1
{
    internal static UGC.UGGeometry* CloneGeometry(UGC.UGGeometry* geometry) => UGC.UGGeometry.Clone(geometry);
    internal static int GeoLine_InsertPart(UGC.UGGeoLine* line, int index, OgdcPoint2D* points, int count) => UGC.UGGeometry.InsertPart((UGC.UGGeometry*)line, index, points, count);
    internal static int GeoLine_RemovePart(UGC.UGGeoLine* line, int index) => UGC.UGGeometry.RemovePart((UGC.UGGeometry*)line, index);
    internal static int GeoLine_Reverse(UGC.UGGeoLine* line) => UGC.UGGeometry.ReversePart((UGC.UGGeometry*)line);
}

namespace UGC
{
    internal unsafe partial struct UGGeoLine3D
    {
        internal static int InsertPart(UGGeoLine3D* line, int index, OgdcPoint3D* points, int count) => UGGeometry.InsertPart((UGGeometry*)line, index, points, count);
    }

    internal unsafe partial struct UGGeoRegion3D
    {
        internal static int SetPart(UGGeoRegion3D* region, int index, OgdcPoint3D* points, int count) => UGGeometry.InsertRing((UGGeometry*)region, index, points, count);
        internal static int RemovePart(UGGeoRegion3D* region, int index) => UGGeometry.RemovePart((UGGeometry*)region, index);
    }
}

internal unsafe partial class Module1
{
    internal static int GeoLine3D_RemovePart(UGC.UGGeoLine3D* line, int index) => UGC.UGGeometry.RemovePart((UGC.UGGeometry*)line, index);
}

namespace SuperMap.Data
{
    internal static unsafe partial class OGDCNamespace
    {
        internal static bool ugcGeoLineMSetPart(UGC.UGGeoLineM* line, int index, OgdcPoint3D* points, int count) => UGC.UGGeometry.InsertPart((UGC.UGGeometry*)line, index, points, count) != 0;
        internal static bool ugcGeoLineMRemovePart(UGC.UGGeoLineM* line, int index) => UGC.UGGeometry.RemovePart((UGC.UGGeometry*)line, index) != 0;
        internal static UGC.UGGeometry* ugcGeometryClone(UGC.UGGeometry* geometry) => UGC.UGGeometry.Clone(geometry);
    }
}

namespace UGC
{
    /// <summary>A compound geometry keeps the geometries it owns as a list of handles.</summary>
    internal unsafe partial struct UGGeoCompoundClient
    {
        private static List<IntPtr> Parts(UGGeoCompound* compound)
        {
            List<IntPtr> parts = NativeStore.Get<List<IntPtr>>(compound, "Compound");
            if (parts == null) NativeStore.Set(compound, "Compound", parts = new List<IntPtr>());
            return parts;
        }

        internal static int GetPartCount(UGGeoCompound* compound) => Parts(compound).Count;
        internal static UGGeometry* GetPart(UGGeoCompound* compound, int index) => (UGGeometry*)Parts(compound)[index];
        internal static void AddPart(UGGeoCompound* compound, UGGeometry* part, int flag) => Parts(compound).Add((IntPtr)part);
        internal static void InsertPart(UGGeoCompound* compound, int index, UGGeometry* part) => Parts(compound).Insert(index, (IntPtr)part);
        internal static void SetPart(UGGeoCompound* compound, int index, UGGeometry* part)
        {
            UGGeometry.Delete((UGGeometry*)Parts(compound)[index]);
            Parts(compound)[index] = (IntPtr)part;
        }
        internal static void RemoveParts(UGGeoCompound* compound, int index, int count)
        {
            for (int i = 0; i < count; i++) { UGGeometry.Delete((UGGeometry*)Parts(compound)[index]); Parts(compound).RemoveAt(index); }
        }
    }

    internal unsafe partial struct UGGeometryClient
    {
        internal static UGGeometry* Clone(UGGeometry* geometry) => UGGeometry.Clone(geometry);
    }
}

namespace UGC
{
    /// <summary>A curve keeps its points as its one part.</summary>
    internal unsafe partial struct UGGeoCurve
    {
        internal static OgdcPoint2D* GetPoint2Ds(UGGeoCurve* curve) => UGGeometry.GetPartPoints2D((UGGeometry*)curve, 0);
        internal static int GetPoint2DCount(UGGeoCurve* curve) => UGGeometry.GetPartPointCount((UGGeometry*)curve, 0);
        internal static void ClearPoint2Ds(UGGeoCurve* curve) { while (UGGeometry.GetPartCount((UGGeometry*)curve) > 0) UGGeometry.RemovePart((UGGeometry*)curve, 0); }
        internal static void SetPoint2Ds(UGGeoCurve* curve, OgdcPoint2D* points, int count)
        {
            ClearPoint2Ds(curve);
            UGGeometry.InsertPart((UGGeometry*)curve, 0, points, count);
        }
    }
}

internal unsafe partial class Module1
{
    /// <summary>A B-spline keeps its control points as its one part.</summary>
    internal static OgdcPoint2D* GetBSplineControlPoints(UGC.UGGeoBSpline* spline) => UGC.UGGeometry.GetPartPoints2D((UGC.UGGeometry*)spline, 0);
    internal static int GetBSplineControlPointCount(UGC.UGGeoBSpline* spline) => UGC.UGGeometry.GetPartPointCount((UGC.UGGeometry*)spline, 0);
    internal static void ClearBSplineControlPoints(UGC.UGGeoBSpline* spline) => UGC.UGGeoCurve.ClearPoint2Ds((UGC.UGGeoCurve*)spline);
    internal static void SetBSplineControlPoints(UGC.UGGeoBSpline* spline, OgdcPoint2D* points, int count) => UGC.UGGeoCurve.SetPoint2Ds((UGC.UGGeoCurve*)spline, points, count);
    internal static void RemoveBSplineControlPoint(UGC.UGGeoBSpline* spline, int index)
    {
        int count = GetBSplineControlPointCount(spline);
        if (index < 0 || index >= count) return;
        OgdcPoint2D[] rest = new OgdcPoint2D[count - 1];
        OgdcPoint2D* points = GetBSplineControlPoints(spline);
        for (int i = 0, j = 0; i < count; i++) if (i != index) rest[j++] = points[i];
        fixed (OgdcPoint2D* p = rest) SetBSplineControlPoints(spline, p, rest.Length);
    }
}

namespace UGC
{
    /// <summary>The grid spacing a map grid keeps, read and written in place.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal struct UGGeoMapGridInfo
    {
        internal double dHDistance;
        internal double dVDistance;
    }

    internal unsafe partial struct UGGeoMapMargin
    {
        internal static UGGeoMapGridInfo* GetGridInfo(UGGeoMapMargin* margin) => NativeStore.Child<UGGeoMapGridInfo>(margin, "GridInfo");
        internal static UGGeoMapGridInfo* GetPrjGridInfo(UGGeoMapMargin* margin) => NativeStore.Child<UGGeoMapGridInfo>(margin, "PrjGridInfo");
    }
}

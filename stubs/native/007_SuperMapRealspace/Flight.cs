// Stands in for the absent native engine: fly managers, routes and route stops. Routes and stops are
// kept in order as the collections hold them; a route's first field points at its stop list, as the
// route wrapper reads it. Flying the camera along a route is the engine's work: playing only changes
// the status, and a stop is reached when the current stop index is set to it.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace UGC
{
    // The fly manager's states; the converters spell them without the prefix.
    internal enum UGFlyStatus
    {
        USPlaying,
        USPaused,
        USStopped,
        Play = USPlaying,
        Pause = USPaused,
        Stop = USStopped,
    }
}

namespace UGC.IServerM
{
    internal static unsafe partial class UGCServerM
    {
        internal static UGFlyManager* @new(ulong size) => (UGFlyManager*)NativeStore.Alloc((int)size);
        internal static UGFlyRoutes* @new(long size) => (UGFlyRoutes*)NativeStore.Alloc((int)size);
        internal static void delete(void* p) => NativeStore.Free(p);

        /// <summary>Builds a fly manager in the block: stopped, with an empty route collection.</summary>
        internal static UGFlyManager* ConstructFlyManager(UGFlyManager* pMemory)
        {
            NativeStore.Set(pMemory, "Status", UGFlyStatus.USStopped);
            NativeStore.Set(pMemory, "ReachedStop", -1);
            NativeStore.Set(pMemory, "Routes", (IntPtr)ConstructRoutes(@new(80L)));
            return pMemory;
        }
        internal static void DestructFlyManager(UGFlyManager* p) => delete(GetRoutes(p));
        internal static UGFlyRoutes* GetRoutes(UGFlyManager* p) => (UGFlyRoutes*)NativeStore.Get<IntPtr>(p, "Routes");

        internal static UGFlyStatus GetStatus(UGFlyManager* p) => NativeStore.Get(p, "Status", UGFlyStatus.USStopped);
        internal static void Play(UGFlyManager* p) => SetStatus(p, UGFlyStatus.USPlaying);
        internal static void Pause(UGFlyManager* p) => SetStatus(p, UGFlyStatus.USPaused);
        internal static void Stop(UGFlyManager* p) => SetStatus(p, UGFlyStatus.USStopped);

        /// <summary>Changes the status and tells the window of the manager's scene, when one listens.</summary>
        private static void SetStatus(UGFlyManager* p, UGFlyStatus status)
        {
            UGFlyStatus old = GetStatus(p);
            NativeStore.Set(p, "Status", status);
            void* scene = (void*)NativeStore.Get<IntPtr>(p, "Scene");
            Action<long, UGFlyStatus, UGFlyStatus> callBack = NativeStore.Get<Action<long, UGFlyStatus, UGFlyStatus>>(scene, "StatusChangedCallBack");
            if (callBack != null && old != status) callBack(NativeStore.Get<long>(scene, "StatusChangedOwner"), old, status);
        }
        internal static void Update(UGFlyManager* p) { }

        internal static int GetCurrentStopIndex(UGFlyManager* p) => NativeStore.Get<int>(p, "CurrentStopIndex");
        /// <summary>Moving to a stop reaches it; the next poll (GetReachedStop) reports it once.</summary>
        internal static void SetCurrentStopIndex(UGFlyManager* p, int index)
        {
            NativeStore.Set(p, "CurrentStopIndex", index);
            NativeStore.Set(p, "ReachedStop", index);
        }
        internal static int GetReachedStop(UGFlyManager* p)
        {
            int reached = NativeStore.Get(p, "ReachedStop", -1);
            NativeStore.Set(p, "ReachedStop", -1);
            return reached;
        }

        // The current route of a route collection, and a route's stop list and stops.
        internal static UGFlyRoute* GetCurrentRoute(UGFlyRoutes* routes)
        {
            int index = GetCurrentRouteIndex(routes);
            return index >= 0 && index < GetRouteCount(routes) ? GetRoute(routes, index) : null;
        }
        internal static UGFlyRouteStops* GetRouteStops(UGFlyRoute* route) => (UGFlyRouteStops*)(*(ulong*)route);
        internal static int GetStopCount(UGFlyRouteStops* stops) => SMPInvoker.UGFlyRouteStops_GetCount(stops);
        internal static UGFlyRouteStop* GetStop(UGFlyRouteStops* stops, int index) => SMPInvoker.UGFlyRouteStops_GetItem(stops, index);

        private static List<IntPtr> RouteList(UGFlyRoutes* routes)
        {
            List<IntPtr> list = NativeStore.Get<List<IntPtr>>(routes, "Routes");
            if (list == null) NativeStore.Set(routes, "Routes", list = new List<IntPtr>());
            return list;
        }
        internal static UGFlyRoutes* ConstructRoutes(UGFlyRoutes* pMemory)
        {
            RouteList(pMemory);
            return pMemory;
        }
        internal static int AddRoute(UGFlyRoutes* routes, UGFlyRoute* route)
        {
            RouteList(routes).Add((IntPtr)route);
            return RouteList(routes).Count - 1;
        }
        internal static void RemoveRoute(UGFlyRoutes* routes, int index) => RouteList(routes).RemoveAt(index);
        internal static void SetRoute(UGFlyRoutes* routes, int index, UGFlyRoute* route) => RouteList(routes)[index] = (IntPtr)route;
        internal static void ClearRoutes(UGFlyRoutes* routes) => RouteList(routes).Clear();
        internal static int GetRouteCount(UGFlyRoutes* routes) => RouteList(routes).Count;
        internal static UGFlyRoute* GetRoute(UGFlyRoutes* routes, int index) => (UGFlyRoute*)RouteList(routes)[index];
        internal static int GetCurrentRouteIndex(UGFlyRoutes* routes) => NativeStore.Get<int>(routes, "CurrentRouteIndex");
        internal static void SetCurrentRouteIndex(UGFlyRoutes* routes, int index) => NativeStore.Set(routes, "CurrentRouteIndex", index);
        internal static void SetScene(UGFlyRoute* route, UGScene3D* scene) => NativeStore.Set(route, "Scene", (IntPtr)scene);
    }
}

internal static unsafe partial class UGCOMAPI
{
    internal static UGC.UGFlyManager* ConstructFlyManager(UGC.UGFlyManager* pMemory) => UGC.IServerM.UGCServerM.ConstructFlyManager(pMemory);
    internal static UGC.UGFlyManager* GetFlyManager(UGC.UGScene3D* scene) => (UGC.UGFlyManager*)NativeStore.Get<IntPtr>(scene, "FlyManager");
    internal static void SetFlyManager(UGC.UGScene3D* scene, UGC.UGFlyManager* flyManager)
    {
        NativeStore.Set(scene, "FlyManager", (IntPtr)flyManager);
        if (flyManager != null) NativeStore.Set(flyManager, "Scene", (IntPtr)scene);
    }
    internal static void SetFlyStatusChangedFunc(UGC.UGSceneEditorWnd* wnd, Action<long, UGC.UGFlyStatus, UGC.UGFlyStatus> callBack, long owner)
    {
        UGC.UGScene3D* scene = GetSceneWindowScene(wnd);
        NativeStore.Set(scene, "StatusChangedCallBack", callBack);
        NativeStore.Set(scene, "StatusChangedOwner", owner);
    }
}

internal unsafe partial class Module1
{
    /// <summary>Builds a route in the block: its first field points at a new, empty stop list.</summary>
    internal static UGC.UGFlyRoute* ConstructFlyRoute(UGC.UGFlyRoute* buffer)
    {
        *(ulong*)buffer = (ulong)SMPInvoker.new_UGFlyRouteStops();
        return buffer;
    }
    /// <summary>Builds a copy of a route in the block, with a copy of its stops.</summary>
    internal static UGC.UGFlyRoute* ConstructFlyRoute(UGC.UGFlyRoute* buffer, UGC.UGFlyRoute* source)
    {
        ConstructFlyRoute(buffer);
        NativeStore.CopyValues(source, buffer);
        CopyFlyRouteStops((UGC.UGFlyRouteStops*)(*(ulong*)buffer), (UGC.UGFlyRouteStops*)(*(ulong*)source));
        return buffer;
    }
    internal static void DestructFlyRoute(UGC.UGFlyRoute* route)
    {
        UGC.UGFlyRouteStops* stops = (UGC.UGFlyRouteStops*)(*(ulong*)route);
        SMPInvoker.UGFlyRouteStops_Clear(stops);
        NativeStore.Free(stops);
    }
    /// <summary>Replaces the stops of the first list with copies of the second's.</summary>
    internal static void CopyFlyRouteStops(UGC.UGFlyRouteStops* target, UGC.UGFlyRouteStops* source)
    {
        SMPInvoker.UGFlyRouteStops_Clear(target);
        for (int i = 0; i < SMPInvoker.UGFlyRouteStops_GetCount(source); i++)
        {
            UGC.UGFlyRouteStop* stop = SMPInvoker.new_UGFlyRouteStop();
            SMPInvoker.UGFlyRouteStop_ReSet(stop, SMPInvoker.UGFlyRouteStops_GetItem(source, i));
            SMPInvoker.UGFlyRouteStops_Add(target, stop);
        }
    }
    // Building stops from a 3D line is the engine's work: it fails here.
    internal static byte FromGeoLine3D(UGC.UGFlyRoute* route, UGC.UGGeoLine3D* line) => 0;
    internal static string GetFlyRouteName(UGC.UGFlyRoute* route) => NativeStore.Get(route, "Name", string.Empty);
    internal static void SetFlyRouteName(UGC.UGFlyRoute* route, string name) => NativeStore.Set(route, "Name", name);
}

internal static unsafe partial class SMPInvoker
{
    private static List<IntPtr> StopList(UGC.UGFlyRouteStops* stops)
    {
        List<IntPtr> list = NativeStore.Get<List<IntPtr>>(stops, "Stops");
        if (list == null) NativeStore.Set(stops, "Stops", list = new List<IntPtr>());
        return list;
    }
    internal static UGC.UGFlyRouteStops* new_UGFlyRouteStops() => NativeStore.Alloc<UGC.UGFlyRouteStops>();
    internal static UGC.UGFlyRouteStops* UGFlyRouteStops_ConvertFrom(UGC.UGFlyRouteStops* stops) => stops;
    internal static int UGFlyRouteStops_GetCount(UGC.UGFlyRouteStops* stops) => StopList(stops).Count;
    internal static UGC.UGFlyRouteStop* UGFlyRouteStops_GetItem(UGC.UGFlyRouteStops* stops, int index) => (UGC.UGFlyRouteStop*)StopList(stops)[index];
    /// <summary>Puts a copy of the stop at the index; an index at the end appends it.</summary>
    internal static void UGFlyRouteStops_SetItem(UGC.UGFlyRouteStops* stops, int index, UGC.UGFlyRouteStop* stop)
    {
        UGC.UGFlyRouteStop* copy = new_UGFlyRouteStop();
        UGFlyRouteStop_ReSet(copy, stop);
        if (index == StopList(stops).Count) StopList(stops).Add((IntPtr)copy);
        else
        {
            NativeStore.Free((void*)StopList(stops)[index]);
            StopList(stops)[index] = (IntPtr)copy;
        }
    }
    internal static int UGFlyRouteStops_Add(UGC.UGFlyRouteStops* stops, UGC.UGFlyRouteStop* stop)
    {
        StopList(stops).Add((IntPtr)stop);
        return StopList(stops).Count - 1;
    }
    internal static int UGFlyRouteStops_Insert(UGC.UGFlyRouteStops* stops, int index, UGC.UGFlyRouteStop* stop)
    {
        UGC.UGFlyRouteStop* copy = new_UGFlyRouteStop();
        UGFlyRouteStop_ReSet(copy, stop);
        StopList(stops).Insert(index, (IntPtr)copy);
        return 1;
    }
    internal static byte UGFlyRouteStops_Remove(UGC.UGFlyRouteStops* stops, int index)
    {
        NativeStore.Free((void*)StopList(stops)[index]);
        StopList(stops).RemoveAt(index);
        return 1;
    }
    internal static void UGFlyRouteStops_Clear(UGC.UGFlyRouteStops* stops)
    {
        foreach (IntPtr stop in StopList(stops)) NativeStore.Free((void*)stop);
        StopList(stops).Clear();
    }

    internal static UGC.UGFlyRouteStop* new_UGFlyRouteStop() => NativeStore.Alloc<UGC.UGFlyRouteStop>();
    internal static UGC.UGFlyRouteStop* UGFlyRouteStop_ConvertFrom(UGC.UGFlyRouteStop* stop) => stop;
    internal static void UGFlyRouteStop_ReSet(UGC.UGFlyRouteStop* stop, UGC.UGFlyRouteStop* source) => NativeStore.CopyValues(source, stop);
    internal static void UGFlyRouteStop_SetNull(UGC.UGFlyRouteStop* stop) { }
    internal static void delete_UGFlyRouteStop(UGC.UGFlyRouteStop* stop) => NativeStore.Free(stop);
    internal static string UGFlyRouteStop_GetName(UGC.UGFlyRouteStop* stop) => NativeStore.Get(stop, "Name", string.Empty);
    internal static void UGFlyRouteStop_SetName(UGC.UGFlyRouteStop* stop, string name) => NativeStore.Set(stop, "Name", name);
}

internal static unsafe partial class ModuleRE
{
    internal static int IsEqual(double value1, double value2) => Math.Abs(value1 - value2) < 1e-10 ? 1 : 0;
}

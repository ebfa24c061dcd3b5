using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using SuperMap.Data;
using UGC;
using FieldInfo = System.Reflection.FieldInfo;

namespace Tests
{
    /// <summary>
    /// Tests begin behind the licence check: an object whose constructor holds the check is made
    /// uninitialized, then given through reflection what its constructor runs after the check.
    /// Nothing passes the check itself.
    /// </summary>
    internal static class BehindTheLicence
    {
        /// <summary>A workspace as its constructor makes it, less <c>VerifyLicense</c>: InitializeComponent,
        /// then the lines of InitializeWorkspace that follow the check.</summary>
        internal static unsafe Workspace Workspace()
        {
            Workspace workspace = Make<Workspace>();
            Call(workspace, "InitializeComponent");
            UGWorkspace* native = UGWorkspace.New();
            SetPointer(workspace, "m_pUGWorkspace", (IntPtr)native);
            Set(workspace, "m_workspaceConnectionInfo", WorkspaceConnectionInfo.CreateUGCManagedInstance(UGWorkspace.GetConnection(native)));
            Set(workspace, "m_maps", new Maps(UGWorkspace.GetMapStorages(native)));
            Set(workspace, "m_scenes", new Scenes(UGWorkspace.GetSceneStorages(native)));
            Set(workspace, "m_layouts", new Layouts(UGWorkspace.GetLayoutStorages(native), workspace));
            Set(workspace, "m_resources", Resources.CreateUGCManagedInstance(UGWorkspace.GetResources(native), workspace));
            Set(workspace, "m_datasources", new Datasources(workspace));
            return workspace;
        }

        /// <summary>An object of the type with no constructor run.</summary>
        internal static T Make<T>() => (T)FormatterServices.GetUninitializedObject(typeof(T));

        internal static object Call(object target, string method, params object[] arguments) =>
            Method(target.GetType(), method).Invoke(target, arguments);

        internal static void Set(object target, string field, object value) => Field(target.GetType(), field).SetValue(target, value);

        internal static object Get(object target, string field) => Field(target.GetType(), field).GetValue(target);

        /// <summary>Sets a pointer field (Mono refuses FieldInfo.SetValue on one) through a small dynamic method.</summary>
        internal static void SetPointer(object target, string field, IntPtr value)
        {
            FieldInfo info = Field(target.GetType(), field);
            var setter = new DynamicMethod("set_" + field, null, new[] { typeof(object), typeof(IntPtr) }, info.DeclaringType, true);
            ILGenerator il = setter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, info.DeclaringType);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Stfld, info);
            il.Emit(OpCodes.Ret);
            ((Action<object, IntPtr>)setter.CreateDelegate(typeof(Action<object, IntPtr>)))(target, value);
        }

        /// <summary>Reads a pointer field (Mono's FieldInfo.GetValue reads one as null) through a small dynamic method.</summary>
        internal static IntPtr GetPointer(object target, string field)
        {
            FieldInfo info = Field(target.GetType(), field);
            var getter = new DynamicMethod("get_" + field, typeof(IntPtr), new[] { typeof(object) }, info.DeclaringType, true);
            ILGenerator il = getter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Castclass, info.DeclaringType);
            il.Emit(OpCodes.Ldfld, info);
            il.Emit(OpCodes.Ret);
            return ((Func<object, IntPtr>)getter.CreateDelegate(typeof(Func<object, IntPtr>)))(target);
        }

        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        private static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
                if (field != null) return field;
            }
            throw new MissingFieldException(name);
        }

        private static MethodInfo Method(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, Any | BindingFlags.DeclaredOnly);
                if (method != null) return method;
            }
            throw new MissingMethodException(name);
        }
    }
}

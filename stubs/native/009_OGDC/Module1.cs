// Stands in for the absent native engine: the two OgdcMBString entries that 009 calls.
namespace OGDC
{
    internal static unsafe partial class Module1
    {
        /// <summary>Assigns one native multibyte string to another: the stand-in copies its block.</summary>
        internal static void kf(OgdcMBString* target, OgdcMBString* source) => *target = *source;

        /// <summary>Destroys a native multibyte string: the stand-in clears its block.</summary>
        internal static void kc(OgdcMBString* target) => *target = default;
    }
}

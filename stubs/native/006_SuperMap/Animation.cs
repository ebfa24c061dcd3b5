// Stands in for the absent native engine: the animation-state entries the Animation class
// declares for its ARM32 build. The state's times, flags and play mode are kept in the shared
// value store; Update moves the current time on by the offset (seconds).
using UGC;

namespace SuperMap.Data
{
    public partial class Animation
    {
        internal static unsafe double UGAnimationCurrentTime_SWIG_1_ArmPtr32(UGAnimation* state) => NativeStore.Get<double>(state, "CurrentTime");
        internal static unsafe void UGAnimationCurrentTime_SWIG_0_ArmPtr32(UGAnimation* state, double seconds) => NativeStore.Set(state, "CurrentTime", seconds);
        internal static unsafe double UGAnimationStartTime_SWIG_0_ArmPtr32(UGAnimation* state) => NativeStore.Get<double>(state, "StartTime");
        internal static unsafe void UGAnimationStartTime_SWIG_1_ArmPtr32(UGAnimation* state, double seconds) => NativeStore.Set(state, "StartTime", seconds);
        internal static unsafe double UGAnimationEndTime_SWIG_0_ArmPtr32(UGAnimation* state) => NativeStore.Get<double>(state, "EndTime");
        internal static unsafe void UGAnimationEndTime_SWIG_1_ArmPtr32(UGAnimation* state, double seconds) => NativeStore.Set(state, "EndTime", seconds);
        internal static unsafe double UGAnimationLength_ArmPtr32(UGAnimation* state) => UGAnimationEndTime_SWIG_0_ArmPtr32(state) - UGAnimationStartTime_SWIG_0_ArmPtr32(state);
        internal static unsafe byte UGAnimationIsEnabled_ArmPtr32(UGAnimation* state) => NativeStore.Get<byte>(state, "Enabled");
        internal static unsafe void UGAnimationSetEnable_ArmPtr32(UGAnimation* state, byte enabled) => NativeStore.Set(state, "Enabled", enabled);
        internal static unsafe byte UGAnimationIsAutoUpdated_ArmPtr32(UGAnimation* state) => NativeStore.Get<byte>(state, "AutoUpdated");
        internal static unsafe void UGAnimationSetAutoUpdated_ArmPtr32(UGAnimation* state, byte autoUpdated) => NativeStore.Set(state, "AutoUpdated", autoUpdated);
        internal static unsafe int UGAnimationGetPlayMode_ArmPtr32(UGAnimation* state) => NativeStore.Get<int>(state, "PlayMode");
        internal static unsafe void UGAnimationSetPlayMode_ArmPtr32(UGAnimation* state, int playMode) => NativeStore.Set(state, "PlayMode", playMode);
        internal static unsafe void UGAnimationUpdate_ArmPtr32(UGAnimation* state, double seconds) => UGAnimationCurrentTime_SWIG_0_ArmPtr32(state, UGAnimationCurrentTime_SWIG_1_ArmPtr32(state) + seconds);
    }
}

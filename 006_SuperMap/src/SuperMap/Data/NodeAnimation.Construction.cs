using System.Runtime.InteropServices;

namespace SuperMap.Data
{
	public partial class NodeAnimation
	{
		/// <summary>
		/// Wraps a model's native animation and hands the engine a handle to this object, through
		/// which its time-position and finished callbacks reach the events here.
		/// </summary>
		internal unsafe NodeAnimation(UGC.UGNodeAnimationInfo* pUGAnimation)
		{
			m_pUGAnimation = pUGAnimation;
			m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
			UGC.UGNodeAnimationInfo.SetCallbackHandle(pUGAnimation, (long)GCHandle.ToIntPtr(m_selfHandle));
		}
	}
}

/*
 * Holds a native time condition, allocated as a 200-byte buffer and constructed in place by one of
 * three constructors: empty, from a native pointer, or from another TimeCondition. Both Dispose
 * paths release it through __finalize, which frees it once and nulls the handle.
 */
using System;
namespace SuperMap.Data
{
	public class TimeCondition : IDisposable
	{
		private unsafe UGC.UGTimeCondition* m_pTimeCondition;
		internal unsafe TimeCondition(UGC.UGTimeCondition* timecondition)
		{
			// If construction throws, flag stays false and the finally block deletes the raw
			// buffer. A null allocation leaves the handle null rather than throwing.
			UGC.UGTimeCondition* ugcHandle = (UGC.UGTimeCondition*)Module1.@new(200uL);
			bool flag = false;
			UGC.UGTimeCondition* pTimeCondition;
			try
			{
				if (ugcHandle != null)
				{
					pTimeCondition = Module1.ConstructTimeCondition(ugcHandle, timecondition);
					flag = true;
				}
				else
				{
					pTimeCondition = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ugcHandle);
				}
			}
			this.m_pTimeCondition = pTimeCondition;
		}
		public unsafe TimeCondition(TimeCondition timecondition)
		{
			// timecondition must not be null. Its native object is passed to the native
			// constructor to build the new one.
			UGC.UGTimeCondition* ptr = timecondition.m_pTimeCondition;
			UGC.UGTimeCondition* ugcHandle = (UGC.UGTimeCondition*)Module1.@new(200uL);
			bool flag = false;
			UGC.UGTimeCondition* pTimeCondition;
			try
			{
				if (ugcHandle != null)
				{
					pTimeCondition = Module1.ConstructTimeCondition(ugcHandle, ptr);
					flag = true;
				}
				else
				{
					pTimeCondition = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ugcHandle);
				}
			}
			this.m_pTimeCondition = pTimeCondition;
		}
		public unsafe TimeCondition()
		{
			UGC.UGTimeCondition* ugcHandle = (UGC.UGTimeCondition*)Module1.@new(200uL);
			bool flag = false;
			UGC.UGTimeCondition* pTimeCondition;
			try
			{
				if (ugcHandle != null)
				{
					pTimeCondition = Module1.ConstructTimeCondition(ugcHandle);
					flag = true;
				}
				else
				{
					pTimeCondition = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ugcHandle);
				}
			}
			this.m_pTimeCondition = pTimeCondition;
		}
		private void __dispose()
		{
			this.__finalize();
		}
		private unsafe void __finalize()
		{
			// Nulling the pointer after release makes repeated calls do nothing.
			UGC.UGTimeCondition* pTimeCondition = this.m_pTimeCondition;
			if (pTimeCondition != null)
			{
				Module1.ReleaseTimeCondition(pTimeCondition, 1u);
				this.m_pTimeCondition = null;
			}
		}
		public unsafe string FieldName
		{
			get
			{
				// Converts the native object's start, viewed as a Unicode string layout, into a
				// managed string.
				return Convertor.ToString((NativeLayouts.OgdcUnicodeString*)this.m_pTimeCondition);
			}
		}
		internal unsafe UGC.UGTimeCondition* ugcHandle
		{
			get
			{
				return this.m_pTimeCondition;
			}
		}
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.__dispose();
			}
			else
			{
				this.__finalize();
			}
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

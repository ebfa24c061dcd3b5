/*
 * Models the rotation items of a flight route stop. RotationItem holds a heading, an altitude, a
 * tilt and a clockwise flag. RotationItems keeps a managed list of them alongside a pointer to the
 * native route stop. The owner must attach the stop with SetUGCHandle before Count, Remove or
 * InitializeManagedFields are used, because Count throws when the pointer is null.
 * InitializeManagedFields fills the list from the stop. Remove and Clear then change both the list
 * and the native stop, while the indexer and the enumerator read only the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using SuperMap.Data;
using UGC;

namespace SuperMap.Realspace
{
    /// <summary>
    /// 飞行路线节点中包含的旋转项。
    /// </summary>
    public class RotationItem
    {
        private double m_Heading;    //偏航角
        private double m_Altitude;   //俯仰角
        private double m_Tilt;           //倾斜角
        private bool m_isClockWise;  //是否顺时针旋转
              
      
        /// <summary>
        /// 使用指定的数据初始化类的新实例。
        /// </summary>
        /// <param name="heading">偏航角。</param>
        /// <param name="altitude">俯仰角。</param>
        /// <param name="tilt">倾斜角。</param>
        /// <param name="isClockWise">是否顺时针。</param>
        public RotationItem(double heading, double altitude, double tilt,        
            [MarshalAs(UnmanagedType.U1)]bool isClockWise)
        {
            // Stores the heading as given, without the normalization that the Heading setter
            // applies, so a value outside 0 to 360 can be held.
            m_Heading = heading;
            m_Altitude = altitude;
            m_Tilt = tilt;
            m_isClockWise = isClockWise;
        }

        /// <summary>
        /// 初始化类的新实例。
        /// </summary>
        public RotationItem()
        {
            m_Heading = 0;
            m_Altitude = 0;
            m_Tilt = 0;
            m_isClockWise = false;
        }

        /// <summary>
        /// 返回或设置偏航角度。平视前方为0度（正北）。
        /// </summary>
        public double Heading
        {
            get
            {
                return this.m_Heading;
            }
            set
            {
                //让偏航角在（0~360）内
                while (value > 360 || ModuleRE.IsEqual(value, 360.0) != 0)
                {
                    // Subtracts whole turns while the value is above 360 or IsEqual reports it
                    // equal to 360; e.g. 725 becomes 365 and then 5, and 360 becomes 0.
                    value -= 360;
                }
                // A negative value gets whole turns added until it is no longer negative; e.g. -30
                // becomes 330, and -400 becomes -40 and then 320.
                if (value < 0)
                {
                    do
                    {
                        value += 360;
                    } while (value < 0);
                }
                this.m_Heading = value;
            }
        }

        /// <summary>
        /// 返回或设置俯仰角度。以方位平面为基准，向上为正，向下为负。
        /// </summary>
        public double Altitude
        {
            get
            {
                return this.m_Altitude;
            }
            set
            {
                this.m_Altitude = value;
            }
        }

        /// <summary>
        /// 返回倾斜角度。倾斜角度顺时针为正，逆时针为负。
        /// </summary>
        public double Tilt
        {
            // Tilt has no setter, so it can only be given through the four-argument constructor.
            get
            {
                return this.m_Tilt;
            }
        }

        /// <summary>
        /// 判断该飞行节点是否顺时针。
        /// </summary>
        public bool ClockWise
        {
            // The U1 attributes marshal the flag as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isClockWise;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isClockWise = value;
            }
        }
    }

    /// <summary>
    /// 飞行路线节点中包含的旋转项集合类。
    /// </summary>
    public class RotationItems : IEnumerable
    {       
        /// <summary>
        /// Managed copies of the stop's items; the indexer and the enumerator use only this list.
        /// </summary>
        private List<RotationItem> m_RotationItems;  //旋转项集合

        /// <summary>
        /// Null until SetUGCHandle is called, and null again after ClearHandle.
        /// </summary>
        private unsafe UGC.UGFlyRouteStop* m_pUGRouteStop;  //旋转项所属的飞行路线节点的指针

     
        /// <summary>
        /// The route stop pointer must be set before Count or Remove is used, since both of them
        /// read Count.
        /// </summary>
        internal unsafe void SetUGCHandle(UGFlyRouteStop* m_pStop)
        {
            // Only stores the pointer and leaves the list as it is; InitializeManagedFields has to
            // be called to load the stop's items.
            m_pUGRouteStop = m_pStop;
        }

        internal unsafe void ClearHandle()
        {
            // Keeps the managed list, so the indexer and enumeration still work, but Count, Remove
            // and InitializeManagedFields then throw ArgumentNullException.
            m_pUGRouteStop = null;
        }

        internal unsafe RotationItems()
        {
            // Starts detached, with an empty list.
            m_pUGRouteStop = null;           
            m_RotationItems = new List<RotationItem>();
        }

        /// <summary>
        /// Rebuilds the items from the ones the native stop holds, in order.
        /// </summary>
        internal unsafe void InitializeManagedFields()
        {
            // Replaces the list instead of appending to it, so a second call does not duplicate
            // items. Count is read from the native stop on each pass, and any nonzero clockwise
            // value becomes true.
            m_RotationItems = new List<RotationItem>();
            for (int i = 0; i < Count; i++)
            {
                m_RotationItems.Add(new RotationItem(ModuleRE.GetRotationItemHeading(m_pUGRouteStop, i), ModuleRE.GetRotationItemAltitude(m_pUGRouteStop, i),
                    ModuleRE.GetRotationItemTilt(m_pUGRouteStop, i), ModuleRE.IsRotationItemClockWise(m_pUGRouteStop, i) != 0));
            }
        }

        /// <summary>
        /// 根据索引返回指定的旋转项。
        /// </summary>
        /// <param name="index">旋转项的索引。</param>
        /// <returns>旋转项</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public RotationItem this[int index]
        {
            get
            {
                // Bounds come from the managed list that is indexed, not from the native count.
                if (index < 0 || index >= m_RotationItems.Count)
                {
                    throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
                }
                else
                {
                    return m_RotationItems[index];
                } 
            }
        }

        /// <summary>
        /// 返回飞行路线节点中包含的所有旋转项的个数。
        /// </summary>
        public unsafe int Count
        {
            get
            {
                // Asks the native stop on every call instead of using the managed list's count.
                UGC.UGFlyRouteStop* pUGRouteStop = m_pUGRouteStop;
                if (pUGRouteStop == null)
                {
                    // When no stop is attached, this throws ArgumentNullException rather than
                    // ObjectDisposedException.
                    throw new ArgumentNullException("m_pUGRouteStop", RS.GetString(RS.ArgumentIsNull));
                }
                return ModuleRE.GetRotationItemCount(pUGRouteStop);
            }
        }

        /// <summary>
        /// 根据索引删除指定的旋转项。
        /// </summary>
        /// <param name="index">旋转项的索引。</param>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        public unsafe void Remove(int index)
        {          
            // The range check uses the native Count, so it throws when no stop is attached.
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", index, RS.GetString(RS.ArgumentOutOfRange));
            }
            else
            {
                // Removes the same index from the managed list and then from the native stop,
                // which keeps the two in the same order.
                m_RotationItems.RemoveAt(index);
                ModuleRE.RemoveRotationItem(this.m_pUGRouteStop, index);
            } 
        }

        /// <summary>
        /// 删除所有的旋转项。
        /// </summary>
        public unsafe void Clear()
        {
            // Empties the managed list first, then asks the native side to clear the stop's items.
            m_RotationItems.Clear();
            ModuleRE.ClearRotationItems(this.m_pUGRouteStop);
        }

        #region IEnumerable 成员

        public virtual IEnumerator GetEnumerator()
        {
            // Enumerates only the managed list; changing the collection during enumeration makes
            // the List enumerator throw InvalidOperationException.
            return m_RotationItems.GetEnumerator();
        }

        #endregion
    }
}

/*
 * Publishes progress through one static event. OnStepped raises it with a null sender because no
 * instance is involved, and does nothing when there are no subscribers.
 */
using UGC;
using System.Runtime.CompilerServices;
namespace SuperMap.Data.Processing
{
    /// <summary>
    ///  增量建库引擎工具类。
    /// </summary>
    public class CacheProcessTools
    {
        #region 声明事件
        /// <summary>
        /// 进度事件
        /// </summary>
        public static event SteppedEventHandler Stepped;

        internal static void OnStepped( SteppedEventArgs args )
        {
            if( Stepped != null )
            {
                Stepped( null, args );
            }
        }
        #endregion

    }
}

/*
 * Wraps a native search-parameter block for transfer analysis and keeps a managed copy of each
 * value beside it. Each setter checks that the block still exists, stores the managed field and
 * writes the same value into the block through NativeMethods. The getters answer from the managed
 * fields, while the block is what ugcHandle hands to native code. The stop IDs and the start and
 * end positions always travel together through SetStopToUGC, and the search mode is the leading
 * int of the block, written directly. Dispose or the finalizer destroys and frees the block, and
 * after that every public property throws ObjectDisposedException.
 */
using System;
using System.Text;
using SuperMap.Data;
using GeoData;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public unsafe partial class TransferAnalystParameter : IDisposable
    {
        /// <summary>
        /// Gives the raw block to other code in the assembly with no disposed check, so it returns
        /// null once the block is freed.
        /// </summary>
        internal TransitGraph._UGPTSearchParams* ugcHandle
        {
            get
            {
                return m_pUGPTSearchParams;
            }
        }
        #region 成员变量
        /// <summary>
        /// Native block created in the constructors and freed by ClearHandle; null means disposed,
        /// and every public property checks for it first.
        /// </summary>
        private TransitGraph._UGPTSearchParams* m_pUGPTSearchParams;
        private int m_guideCount;
        private double m_walkingRatio;
        private long m_startStopID;
        private DatasetVector m_startStopDataset;
        private long m_endStopID;
        private DatasetVector m_endStopDataset;
        private Point2D m_startPosition;
        private Point2D m_endPosition;
        private string m_weightName;
        private TransferTactic m_tactic;
        private TransferSearchMode m_searchMode;
        private TransferPreference m_preference;
        private DateTime m_TravelTime;
        #endregion
        /// <summary>
        /// Writes the search-mode word at the start of the block: 0 when finding by stop IDs, 1
        /// otherwise. Only the native word changes here; m_searchMode keeps its previous value.
        /// </summary>
        private void SetUGCSearchMode(bool isFindByIDs)
        {
            if (isFindByIDs)
            {
                *(int*)m_pUGPTSearchParams = 0;
            }
            else
            {
                *(int*)m_pUGPTSearchParams = 1;
            }
        }
        /// <summary>
        /// Passes the start and end stops and positions on to the native block.
        /// </summary>
        private void SetStopToUGC()
        {
            // All four values are sent on every call, so changing one stop or position also
            // resends the others from their managed fields, and the order of the stop and position
            // setters does not change what is sent.
            NativeMethods.SetSearchParamsStops(m_pUGPTSearchParams, m_startStopID, m_endStopID,
                m_startPosition.X, m_startPosition.Y, m_endPosition.X, m_endPosition.Y);
        }
        private void DisposeHandle()
        {
            ClearHandle();
        }
        private void ClearHandle()
        {
            TransitGraph._UGPTSearchParams* ptr = this.m_pUGPTSearchParams;
            // The pointer is set to null after release, so a second Dispose does nothing.
            if (ptr != null)
            {
                // The native object is destroyed before its memory is freed, mirroring how the
                // constructors build it in place with ConstructSearchParams on memory from @new.
                NativeMethods.DestructSearchParams(ptr);
                NativeMethods.delete(ptr);
                this.m_pUGPTSearchParams = null;
            }
        }
        #region 构造函数
        public TransferAnalystParameter(TransferAnalystParameter transferAnalystParameter)
        {
            // A source whose block is gone is refused, since its native values can no longer be
            // copied.
            if (transferAnalystParameter.m_pUGPTSearchParams == null)
            {
                throw new ObjectDisposedException("transferAnalystParameter", RS.GetString(RS.HasDisposed));
            }
            TransitGraph._UGPTSearchParams* ptr;
            TransitGraph._UGPTSearchParams* buffer;
            // Memory is reserved first and the parameter object is then constructed in place on
            // it, so the two steps can fail separately.
            buffer = (TransitGraph._UGPTSearchParams*)NativeMethods.@new(480UL);
            // Set only after construction returns; if ConstructSearchParams throws, the finally
            // block frees the raw memory so it does not leak.
            bool mem = false;
            try
            {

                if (buffer != null)
                {
                    ptr = NativeMethods.ConstructSearchParams(buffer);
                    mem = true;
                }
                else
                {
                    // If the allocation returned null, the pointer stays null and the new instance
                    // behaves as already disposed.
                    ptr = null;
                    mem = true;
                }
            }
            finally
            {
                if (!mem)
                    NativeMethods.delete(buffer);
            }
            this.m_pUGPTSearchParams = ptr;
            // Copies the source's native values into the new block; the managed fields are then
            // copied so both sides match the source.
            NativeMethods.AssignSearchParams(ptr, transferAnalystParameter.m_pUGPTSearchParams);
            this.m_guideCount = transferAnalystParameter.m_guideCount;
            this.m_walkingRatio = transferAnalystParameter.m_walkingRatio;
            this.m_startStopID = transferAnalystParameter.m_startStopID;
            this.m_startStopDataset = transferAnalystParameter.m_startStopDataset;
            this.m_endStopID = transferAnalystParameter.m_endStopID;
            this.m_endStopDataset = transferAnalystParameter.m_endStopDataset;
            this.m_startPosition = transferAnalystParameter.m_startPosition;
            this.m_endPosition = transferAnalystParameter.m_endPosition;
            this.m_weightName = transferAnalystParameter.m_weightName;
            this.m_tactic = transferAnalystParameter.m_tactic;
            this.m_TravelTime = transferAnalystParameter.m_TravelTime;
            // Mode and preference are read through the properties; the source's block was checked
            // above, so these reads do not throw.
            this.m_searchMode = transferAnalystParameter.SearchMode;
            this.m_preference = transferAnalystParameter.Preference;
            // Resends the copied stops and positions to the new block.
            SetStopToUGC();
        }
        public TransferAnalystParameter()
        {

            TransitGraph._UGPTSearchParams* ptr;
            TransitGraph._UGPTSearchParams* buffer;
            // Uses the same allocate-then-construct pattern as the copy constructor; a null
            // allocation leaves the instance disposed from the start.
            buffer = (TransitGraph._UGPTSearchParams*)NativeMethods.@new(480UL);
            bool flag = false;
            try
            {
                if (buffer != null)
                {
                    ptr = NativeMethods.ConstructSearchParams(buffer);
                    flag = true;
                }
                else
                {
                    ptr = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                    NativeMethods.delete(buffer);
            }
            this.m_pUGPTSearchParams = ptr;
            // These defaults are kept on the managed side. Only the stop IDs (both -1) and the
            // positions (both Point2D.Empty) are sent to the block, by SetStopToUGC at the end;
            // the other values reach the block when their setters run.
            this.m_guideCount = 5;
            this.m_walkingRatio = 10.0;
            this.m_startStopID = -1L;
            this.m_endStopID = -1L;
            this.m_startStopDataset = null;
            this.m_endStopDataset = null;
            this.m_startPosition = Point2D.Empty;
            this.m_endPosition = Point2D.Empty;
            this.m_weightName = "";
            this.m_searchMode = TransferSearchMode.ID;
            this.m_tactic = TransferTactic.LessTransfer;
            this.m_preference = TransferPreference.None;
            DateTime travelTime = new DateTime(2000, 1, 1, 0, 0, 0);
            this.m_TravelTime = travelTime;
            this.SetStopToUGC();
        }
        #endregion
        #region 属性
        public long StartStopID
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_startStopID;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Unlike EndStopID and EndPosition, this setter leaves the search-mode word as it
                // is.
                m_startStopID = value;
                SetStopToUGC(); ;

            }
        }
        public long EndStopID
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_endStopID;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_endStopID = value;
                // After the stops are resent, the leading mode word is set to 0. That is the same
                // value SetUGCSearchMode(true) writes for finding by IDs, and m_searchMode is not
                // updated.
                SetStopToUGC();
                *(int*)m_pUGPTSearchParams = 0;
            }
        }
        public Point2D StartPosition
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_startPosition;

            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_startPosition = value;
                // Like StartStopID, this leaves the mode word unchanged.
                SetStopToUGC();
            }
        }
        public Point2D EndPosition
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_endPosition;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_endPosition = value;
                SetStopToUGC();
                // Sets the mode word to 1, the value for not finding by IDs. Setting EndPosition
                // after EndStopID therefore leaves the word at 1, and the reverse order leaves it
                // at 0.
                SetUGCSearchMode(false);
            }
        }
        public int SolutionCount
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_guideCount;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // No range check is made; the value goes to the block unchanged, and the managed
                // default is 5.
                m_guideCount = value;
                NativeMethods.SetSearchParamsSolutionCount(m_pUGPTSearchParams, value);
            }
        }
        public double WalkingRatio
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_walkingRatio;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // Stored and sent without validation; the managed default is 10.
                m_walkingRatio = value;
                NativeMethods.SetSearchParamsWalkingRatio(m_pUGPTSearchParams, value);
            }
        }
        public TransferTactic Tactic
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_tactic;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_tactic = value;
                // The enum is sent as its underlying int.
                NativeMethods.SetSearchParamsTactic(m_pUGPTSearchParams, (int)value);
            }
        }
        public TransferSearchMode SearchMode
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_searchMode;
            }
            set
            {
                // The pointer is read once into a local and used for both the check and the write.
                TransitGraph._UGPTSearchParams* ptr = m_pUGPTSearchParams;
                if (ptr == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                // The enum's int value then goes straight into the leading word of the block, the
                // same word that SetUGCSearchMode and EndStopID change.
                m_searchMode = value;
                *(int*)ptr = (int)value;
            }
        }

        /// <summary>
        /// 公交换乘分析策略偏好。
        /// </summary>
        public TransferPreference Preference
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_preference;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_preference = value;
                // Sent as the enum's underlying int, like Tactic.
                NativeMethods.SetSearchParamsPreference(m_pUGPTSearchParams, (int)value);
            }
        }
        /// <summary>
        /// 交通出行时间。
        /// </summary>
        public DateTime TravelTime
        {
            get
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                return m_TravelTime;
            }
            set
            {
                if (m_pUGPTSearchParams == null)
                {
                    throw new ObjectDisposedException("TransferAnalystParameter", RS.GetString(RS.HasDisposed));
                }
                m_TravelTime = value;
                // The block receives an OLE Automation date, with whole days in the integer part
                // and the time of day as the fraction; for example, 6 pm adds 0.75 to the day's
                // value.
                NativeMethods.SetSearchParamsTravelTime(m_pUGPTSearchParams, value.ToOADate());
            }
        }
        #endregion
        #region IDisposable Members
        ~TransferAnalystParameter()
        {
            this.Dispose(false);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches release the same block; the disposing branch just goes through
            // DisposeHandle.
            if (disposing)
            {
                DisposeHandle();
            }
            else
            {
                ClearHandle();
            }
        }

        /// <summary>
        /// 释放相关的资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit disposal the finalizer would find a null pointer, so it is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    /// <summary>
    /// The alternative line sets of each step of one solution; Count is private and is used only by
    /// the enumerator.
    /// </summary>
    public class TransferSolution:IEnumerable
    {
        #region 变量
        private List<TransferLines> m_transferSolution;
        private int m_transferTimes;
        #endregion


        #region 属性
        private int Count
        {
            get
            {
                // A null list gives a count of 0, so enumerating it yields nothing.
                return m_transferSolution==null?0:m_transferSolution.Count;
            }
        }
        public int TransferTime
        {
            get
            {
                return m_transferTimes;
            }
        }
        public TransferLines this[int index]
        {
            get
            {
                return m_transferSolution==null?null:m_transferSolution[index];
            }
        }
        #endregion


        public virtual IEnumerator GetEnumerator()
        {
            return new TransferSolutionEnumerator(this);
        }

        internal class TransferSolutionEnumerator : IEnumerator
        {
            int m_current;
            TransferSolution m_transferSolution;

            public TransferSolutionEnumerator(TransferSolution transferSolution)
            {
                m_current = -1;
                m_transferSolution = transferSolution;
            }

            public virtual bool MoveNext()
            {
                // Current is read through the indexer, so it must only be used after MoveNext has
                // returned true.
                return (++m_current) < m_transferSolution.Count;
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    return m_transferSolution[m_current];
                }
            }
        }
    }
}

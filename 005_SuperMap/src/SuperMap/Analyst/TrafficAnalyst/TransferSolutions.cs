/*
 * Copies every solution of a native transit search into TransferSolution objects, one for each
 * index from 0 to count - 1. They can be read by index or through a non-generic enumerator.
 */
using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public class TransferSolutions:IEnumerable
    {
        #region 变量
        private List<TransferSolution> m_transferSolutions;
        private int m_solutionCount;
        #endregion

        /// <summary>
        /// Copies the solutions the engine's search holds.
        /// </summary>
        internal unsafe TransferSolutions(TransitGraph.UGPTSearch* pSearch, int count)
        {
            // Count returns this stored value, which equals the list size because the loop adds
            // exactly count solutions.
            m_solutionCount = count;
            // A negative count makes the List constructor throw, and zero gives an empty
            // collection.
            m_transferSolutions = new List<TransferSolution>(count);
            for (int i = 0; i < count; i++)
            {
                // Each solution reads its own data from the same search object, so the search must
                // stay alive until the loop ends.
                m_transferSolutions.Add(new TransferSolution(pSearch, i));
            }
        }
        #region 属性
        public int Count
        {
            get
            {
                return m_solutionCount;
            }
        }
        public TransferSolution this[int index]
        {
            get
            {
                return m_transferSolutions[index];
            }
        }
        #endregion

        public virtual IEnumerator GetEnumerator()
        {
            return new TransferSolutionsEnumerator(this);
        }

        internal class TransferSolutionsEnumerator : IEnumerator
        {
            int m_current;
            TransferSolutions m_transferSolutions;

            public TransferSolutionsEnumerator(TransferSolutions transferSolutions)
            {
                m_current = -1;
                m_transferSolutions = transferSolutions;
            }

            public virtual bool MoveNext()
            {
                // Stops when the position reaches Count, so it walks solutions 0 through Count -
                // 1.
                return (++m_current) < m_transferSolutions.Count;
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Returns the stored solution through the indexer, not a copy.
                    return m_transferSolutions[m_current];
                }
            }
        }

    }
}

/*
 * Copies one solution of a transit search out of the native search object: its transfer count and
 * one TransferLines per step. For each step, every line's ID, indexes, names and alias names are
 * read into parallel arrays, which the TransferLines constructor turns back into objects. Steps
 * can be read by index or walked with foreach; the step count is private and used only by the
 * enumerator.
 */
using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public class TransferSolution:IEnumerable
    {
        #region 变量
        /// <summary>
        /// One TransferLines per step, in step order.
        /// </summary>
        private List<TransferLines> m_transferSolution;
        /// <summary>
        /// Transfer count as the native search reports it, not worked out from the step count.
        /// </summary>
        private int m_transferTimes;
        #endregion

        /// <summary>
        /// Copies one solution of the engine's search: for each step, the lines that serve it.
        /// </summary>
        internal unsafe TransferSolution(TransitGraph.UGPTSearch* pSearch, int solution)
        {
            // The transfer and step counts are read before the loop, so the list is sized once.
            m_transferTimes = TransitGraph.UGPTSearch.GetSolutionTransferTime(pSearch, solution);
            int stepCount = TransitGraph.UGPTSearch.GetSolutionStepCount(pSearch, solution);
            m_transferSolution = new List<TransferLines>(stepCount);
            for (int step = 0; step < stepCount; step++)
            {
                int count = TransitGraph.UGPTSearch.GetSolutionLineCount(pSearch, solution, step);
                // Parallel arrays indexed by line position i, so entry i of each array belongs to
                // the same native line.
                long[] lineID = new long[count];
                int[] startIndex = new int[count], endIndex = new int[count];
                string[] lineName = new string[count], startName = new string[count], endName = new string[count];
                string[] lineNameEx = new string[count], startNameEx = new string[count], endNameEx = new string[count];
                for (int i = 0; i < count; i++)
                {
                    // The line pointer is used only within this iteration, and each value is
                    // copied out before the next call.
                    TransitGraph.UGPTResultLine* line = TransitGraph.UGPTSearch.GetSolutionLine(pSearch, solution, step, i);
                    lineID[i] = TransitGraph.UGPTResultLine.GetLineID(line);
                    startIndex[i] = TransitGraph.UGPTResultLine.GetStartIndex(line);
                    endIndex[i] = TransitGraph.UGPTResultLine.GetEndIndex(line);
                    lineName[i] = TransitGraph.UGPTResultLine.GetLineName(line);
                    startName[i] = TransitGraph.UGPTResultLine.GetStartName(line);
                    endName[i] = TransitGraph.UGPTResultLine.GetEndName(line);
                    lineNameEx[i] = TransitGraph.UGPTResultLine.GetLineAliasName(line);
                    startNameEx[i] = TransitGraph.UGPTResultLine.GetStartAliasName(line);
                    endNameEx[i] = TransitGraph.UGPTResultLine.GetEndAliasName(line);
                }
                m_transferSolution.Add(new TransferLines(lineID, startIndex, endIndex, lineName, startName, endName,
                    lineNameEx, startNameEx, endNameEx));
            }
        }

        #region 属性
        /// <summary>
        /// Private, so callers cannot ask for the number of steps directly; the enumerator uses it
        /// to know when to stop.
        /// </summary>
        private int Count
        {
            get
            {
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
                // An index outside 0..step count - 1 throws from List.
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
                // Increments before comparing, so the first call moves to step 0.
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

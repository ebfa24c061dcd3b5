/*
 * Holds the lines offered for one step of a transfer solution, built from nine parallel arrays
 * with one entry per line. It offers a count, an indexer and a non-generic enumerator that walks
 * by position.
 */
using System.Collections.Generic;
using SuperMap.Data;
using GeoData;
using System.Collections;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public class TransferLines : IEnumerable
    {
        #region 变量
        private List<TransferLine> m_settings;
        #endregion
        #region Constructors
        internal TransferLines(long[] lineID, int[] startIndex,int[] endIndex,string[] lineName,string[] startName,string[] endName,
            string[] lineNameEx, string[] startNameEx, string[] endNameEx)
        {
            int  i;
            // The count comes from lineID alone; every other array must be at least as long, or
            // indexing throws part way through.
            int num = lineID.Length;
            m_settings = new List<TransferLine>();
            for (i = 0; i < num; i++)
            {
                m_settings.Add(new TransferLine(lineID[i], startIndex[i], endIndex[i],
                    lineName[i], startName[i], endName[i],
                    lineNameEx[i], startNameEx[i], endNameEx[i]));
            }
        }
        internal TransferLines()
        {
            m_settings = new List<TransferLine>();
        }
        #endregion

        #region 属性
        public int Count
        {
            get
            {
                // Null-safe, although both constructors create the list.
                return m_settings==null?0:m_settings.Count;
            }
        }
        public TransferLine this[int index]
        {
            get
            {
                // Returns the stored TransferLine itself; an index outside the list throws from
                // List.
                return m_settings==null?null:m_settings[index];
            }
        }
        #endregion


        public virtual IEnumerator GetEnumerator()
        {
            return new TransferLinesEnumerator(this);
        }

        internal class TransferLinesEnumerator : IEnumerator
        {
            int m_current;
            TransferLines m_transferLines;

            public TransferLinesEnumerator(TransferLines transferLines)
            {
                m_current = -1;
                m_transferLines = transferLines;
            }

            public virtual bool MoveNext()
            {
                // Increments before comparing, so an empty collection ends at once.
                return (++m_current) < m_transferLines.Count;
            }

            public virtual void Reset()
            {
                m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Reads through the indexer at the current position, so it throws before the
                    // first MoveNext or after the end.
                    return m_transferLines[m_current];
                }
            }
        }

    }
}

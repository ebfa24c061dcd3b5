/*
 * Describes one line used in a transfer solution: its ID, the start and end stop indexes on it,
 * and the names of the line and of its from and to stops, with their aliases. All values are set
 * once through Initailize and read back through get-only properties.
 */
using SuperMap.Data;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.TrafficAnalyst
{
    public class TransferLine
    {
        #region 变量
        private long m_lineID;
        private int m_fromIndex;
        private int m_toIndex;
        private string m_fromName;
        private string m_toName;
        private string m_lineName;
        private string m_fromNameEx;
        private string m_toNameEx;
        private string m_lineNameEx;
        /// <summary>
        /// Takes the line name before the from and to names, while the callers call those start and
        /// end; every constructor passes its arguments in this order.
        /// </summary>
        private void Initailize(long lineID, int fromIndex, int toIndex, string lineName, string fromName, string toName, string lineNameEx, string fromNameEx, string toNameEx)
        {
            m_lineID = lineID;
            m_fromIndex = fromIndex;
            m_toIndex = toIndex;
            m_fromName = fromName;
            m_toName = toName;
            m_lineName = lineName;
            m_fromNameEx = fromNameEx;
            m_toNameEx = toNameEx;
            m_lineNameEx = lineNameEx;
        }
        #endregion

        #region 属性
        /// <summary>
        /// OnName and DownName return the from and to stop names, matching StartIndex and EndIndex.
        /// </summary>
        public string OnName
        {
            get
            {
                return m_fromName;
            }
        }
        public string DownName
        {
            get
            {
                return m_toName;
            }
        }
        public string LineName
        {
            get
            {
                return m_lineName;
            }
        }
        public long LineID
        {
            get
            {
                return m_lineID;
            }
        }
        public int StartIndex
        {
            get
            {
                return m_fromIndex;
            }
        }
        public int EndIndex
        {
            get
            {
                return m_toIndex;
            }
        }

        public string OnAliasName
        {
            get
            {
                return m_fromNameEx;
            }
        }

        public string DownAliasName
        {
            get
            {
                return m_toNameEx;
            }        
        }

        public string LineAliasName
        {
            get
            {
                return m_lineNameEx;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Public entry for a line given only by its ID and indexes, with no names or aliases.
        /// </summary>
        public TransferLine(long lineID, int startIndex, int endIndex)
        {
            string tmpstr ="";
            this.Initailize(lineID, startIndex, endIndex, tmpstr, tmpstr, tmpstr, tmpstr, tmpstr, tmpstr);
        }
        /// <summary>
        /// Used when copying search results; the arguments go straight to Initailize in the same
        /// order.
        /// </summary>
        internal  TransferLine(long lineID, int startIndex, int endIndex,string lineName, string startName, string endName, string lineNameEx, string startNameEx, string endNameEx)
        {
            this.Initailize(lineID, startIndex, endIndex,lineName,startName,endName,lineNameEx,startNameEx,endNameEx);
        }

        internal TransferLine()
        {
            string tmpstr="";
            // The ID and both indexes start at -1, with no names.
            this.Initailize(-1,-1,-1,tmpstr, tmpstr, tmpstr, tmpstr, tmpstr, tmpstr);
        }
        #endregion
    }
}

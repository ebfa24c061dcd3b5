/*
 * Pairs a workspace tree node data type with the object being dragged. The parameterless
 * constructor starts as Unknown with null data.
 */
namespace SuperMap.UI
{
    public class WorkspaceTreeDragData
    {
        private WorkspaceTreeNodeDataType m_type;
        private object m_data;

        public WorkspaceTreeDragData()
        {
            Initialize(WorkspaceTreeNodeDataType.Unknown, null);
        }

        public WorkspaceTreeDragData(WorkspaceTreeNodeDataType dataType, object data)
        {
            Initialize(dataType, data);
        }

        /// <summary>
        /// Both constructors route through here, so field setup lives in one place.
        /// </summary>
        private void Initialize(WorkspaceTreeNodeDataType dataType, object data)
        {
            SetDataType(dataType);
            this.Data = data;
        }

        public WorkspaceTreeNodeDataType DataType
        {
            get
            {
                return m_type;
            }
        }

        public object Data
        {
            get
            {
                return m_data;
            }
            set
            {
                m_data = value;
            }
        }

        /// <summary>
        /// The type can be changed only inside the assembly, while Data stays publicly writable.
        /// </summary>
        internal void SetDataType(WorkspaceTreeNodeDataType value)
        {
            m_type = value;
        }
    }
}

namespace SuperMap.Data
{
    using System;
    using System.Runtime.InteropServices;

    public partial class QueryParameter
    {
        private unsafe void Initialize([MarshalAs(UnmanagedType.U1)] bool disposable)
        {
            this.m_disposable = disposable;
            // The link and join wrappers are built over the native lists of the current
            // definition, so m_pQueryDef must be set before this runs.
            this.m_linkItems = LinkItems.CreateUGCManagedInstance(UGC.UGQueryDef.GetLinkItems(this.m_pQueryDef));
            this.m_joinItems = JoinItems.CreateUGCManagedInstance(UGC.UGQueryDef.GetJoinItems(this.m_pQueryDef));
        }

        // The item lists are wrapped again here, since the native definition may have just been copied.
        private unsafe void InitializeManagedFields([MarshalAs(UnmanagedType.U1)] bool hasGeometry, SpatialComparePattern[,] spatialFilter, object spatialQueryObject, SpatialQueryMode spatialQueryMode)
        {
            this.m_linkItems = LinkItems.CreateUGCManagedInstance(UGC.UGQueryDef.GetLinkItems(this.m_pQueryDef));
            this.m_joinItems = JoinItems.CreateUGCManagedInstance(UGC.UGQueryDef.GetJoinItems(this.m_pQueryDef));
            // This goes to the engine through Handle. It must come after m_pQueryDef is set, or it
            // throws ObjectDisposedException.
            this.HasGeometry = hasGeometry;
            this.m_spatialFilter = spatialFilter;
            this.m_spatialQueryObject = spatialQueryObject;
            this.m_spatialQueryMode = spatialQueryMode;
        }

        private unsafe UGC.UGQueryDef* Handle
        {
            get
            {
                // Every property reads the pointer through here, so a disposed parameter throws
                // ObjectDisposedException instead of reaching the engine.
                if (this.m_pQueryDef == null)
                {
                    throw new ObjectDisposedException("QueryParameter", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return this.m_pQueryDef;
            }
        }

        /// <summary>查询条件，相当于 SQL 语句中的 WHERE 子句。</summary>
        public unsafe string AttributeFilter
        {
            // A null from the engine reads as an empty string.
            get { return UGC.UGQueryDef.GetAttributeFilter(Handle) ?? string.Empty; }
            set { UGC.UGQueryDef.SetAttributeFilter(Handle, value); }
        }

        /// <summary>查询结果是否包含几何对象。</summary>
        public unsafe bool HasGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return UGC.UGQueryDef.GetHasGeometry(Handle); }
            [param: MarshalAs(UnmanagedType.U1)]
            set { UGC.UGQueryDef.SetHasGeometry(Handle, value); }
        }

        /// <summary>查询所用的游标类型。</summary>
        public unsafe CursorType CursorType
        {
            get { return Module1.ToSuperMapCursorType(UGC.UGQueryDef.GetCursorType(Handle)); }
            set { UGC.UGQueryDef.SetCursorType(Handle, Module1.ToOgdcCursorType(value)); }
        }

        /// <summary>查询结果的字段，相当于 SQL 语句中的 SELECT 子句。</summary>
        public unsafe string[] ResultFields
        {
            // A null from the engine reads as an empty string before it is split.
            get { return SplitToCollection(UGC.UGQueryDef.GetResultFields(Handle) ?? string.Empty); }
            set { UGC.UGQueryDef.SetResultFields(Handle, MergeToString(value)); }
        }

        /// <summary>查询结果的排序字段，相当于 SQL 语句中的 ORDER BY 子句。</summary>
        public unsafe string[] OrderBy
        {
            // The keyword is stripped before splitting, so the array holds field names only.
            get { return SplitToCollection(WithoutKeyword(UGC.UGQueryDef.GetOrderBy(Handle), OrderByKeyWorld)); }
            // An empty array clears the clause. Otherwise the keyword is put back in front, since
            // the engine keeps it.
            set { UGC.UGQueryDef.SetOrderBy(Handle, value.Length == 0 ? string.Empty : OrderByKeyWorld + MergeToString(value)); }
        }

        /// <summary>查询结果的分组字段，相当于 SQL 语句中的 GROUP BY 子句。</summary>
        public unsafe string[] GroupBy
        {
            get { return SplitToCollection(WithoutKeyword(UGC.UGQueryDef.GetGroupBy(Handle), GroupByKeyWorld)); }
            // An empty array clears the clause. Otherwise the keyword is put back in front, since
            // the engine keeps it.
            set { UGC.UGQueryDef.SetGroupBy(Handle, value.Length == 0 ? string.Empty : GroupByKeyWorld + MergeToString(value)); }
        }

        // The engine keeps ORDER BY and GROUP BY clauses with their keyword.
        private static string WithoutKeyword(string clause, string keyword)
        {
            // A null clause is treated as empty, so the getters never split null.
            clause = clause ?? string.Empty;
            // The keyword is matched without case and only at the start. A clause without it is
            // returned whole.
            return clause.StartsWith(keyword, StringComparison.OrdinalIgnoreCase) ? clause.Substring(keyword.Length) : clause;
        }
    }
}

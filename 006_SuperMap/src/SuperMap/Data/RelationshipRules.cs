/*
 * Takes a snapshot of a dataset relationship's rules into a managed list at construction, wrapping
 * each native rule in a RelationshipRule that holds its own copy. Rules added natively later are
 * not seen, because the list is filled only once. Count, the indexer and DatasetRelationship use
 * the relationship reference as a disposed flag: once ClearHandler drops it, they throw
 * ObjectDisposedException. The nested enumerator walks by index through Count and the indexer, so
 * it reports disposal the same way.
 */
namespace SuperMap.Data
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 关系建立的规则集合
    /// </summary>
    internal class RelationshipRules : IEnumerable
    {
        /// <summary>
        /// 管理的规则
        /// </summary>
        private List<RelationshipRule> m_rules;

        /// <summary>
        /// 管理的数据集关系
        /// </summary>
        private DatasetRelationship m_datasetRel;

        internal unsafe RelationshipRules(DatasetRelationship datasetRel)
        {
            m_datasetRel = datasetRel;
            m_rules = new List<RelationshipRule>();
            // A null datasetRel throws NullReferenceException here. The native rule count is
            // queried again on every loop iteration.
            UGNamespace.UGDatasetRelClass* pUGDatasetRel = (UGNamespace.UGDatasetRelClass*)datasetRel.ugcHandle;
            for (int i = 0; i < UGDataStruct.UGGetRelRuleCount(pUGDatasetRel); i++)
            {
                m_rules.Add(new RelationshipRule(UGDataStruct.UGGetRelRule(pUGDatasetRel, i)));
            }
        }

        /// <summary>
        /// 清空对象
        /// </summary>
        internal void ClearHandler()
        {
            List<RelationshipRule> list = m_rules;
            if (list != null)
            {
                // Clearing the list drops the references without disposing the rules. Each rule's
                // native copy is freed by its own Dispose or finalizer.
                list.Clear();
                m_rules = null;
            }
            m_datasetRel = null;
        }


        /// <summary>
        /// 获取规则的个数
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"><see cref="SuperMap.Data.RelationshipRules" />已被释放。</exception>
        public int Count
        {
            get
            {
                if (m_datasetRel == null)
                {
                    throw new ObjectDisposedException("RelationRules", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return m_rules.Count;
            }
        }

        /// <summary>
        /// 获取指定索引处的规则。
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"><see cref="SuperMap.Data.RelationshipRules" />已被释放。</exception>
        public RelationshipRule this[int index]
        {
            get
            {
                if (m_datasetRel == null)
                {
                    throw new ObjectDisposedException("RelationRules", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                // An index outside 0..Count-1 throws ArgumentOutOfRangeException from List.
                return m_rules[index];
            }
        }

        /// <summary>
        /// 获取所属的数据集关系
        /// </summary>
        public DatasetRelationship DatasetRelationship
        {
            get
            {
                DatasetRelationship datasetRel = m_datasetRel;
                if (datasetRel == null)
                {
                    throw new ObjectDisposedException("RelationRules", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }

                return datasetRel;
            }
        }



        public virtual IEnumerator GetEnumerator()
        {
            return new RelationshipRulesEnumerator(this);
        }

       
        internal class RelationshipRulesEnumerator : IEnumerator
        {
            private int m_current;

            private RelationshipRules m_relRules;

            public RelationshipRulesEnumerator(RelationshipRules relRules)
            {
                // -1 sits before the first rule, so MoveNext must be called before Current.
                this.m_current = -1;
                this.m_relRules = relRules;
            }

            [return: MarshalAs(UnmanagedType.U1)]
            public virtual bool MoveNext()
            {
                this.m_current++;
                // With two rules, MoveNext returns true for index 0, true for index 1, and false
                // at index 2; the index keeps rising on each further call.
                return this.m_current < this.m_relRules.Count;
            }

            public virtual void Reset()
            {
                this.m_current = -1;
            }

            public virtual object Current
            {
                get
                {
                    // Reading Current before MoveNext or after the end passes an out-of-range
                    // index, and List throws ArgumentOutOfRangeException.
                    return this.m_relRules[this.m_current];
                }
            }
        }


    }
}

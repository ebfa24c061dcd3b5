using System;
using System.Text;
using System.Drawing.Design;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data
{
	/// <summary>
	///<para>SymbolGroup contains the <see cref="Symbol">Symbol</see>。Returns Symbol list. </para>
    ///<para> One <see cref="SymbolGroup">SymbolGroup</see> can contain many sub groups. One sub group can contain many Symbol </para>
	/// </summary>
	public unsafe partial class SymbolGroup
	{

		///<summary>
		///<para> Symbol library related to the symbol group. </para>
		///</summary>
		public SymbolLibrary Library
		{
			get
			{
				if (m_pSymbolGroup == null)
				{
					throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}
				return m_liabrary;
			}
		}

		///<summary>
		///<para> Returns the number of symbols in the symbol group. </para>
		///</summary>
        public int Count
		{
			get
			{
                // Copying the handle into a local first means the null check and the native call
                // use the same pointer, even if ClearHandle runs on the group between them.
                UGC.UGSymbolGroup* pSymbolGroup = m_pSymbolGroup;
                if (pSymbolGroup == null)
                {
                    throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return UGDataBase.SymbolGroup_getSymbolCount(pSymbolGroup);
			}
		}

        /// <summary>
        /// <para>Get the index of the symbol specified by its ID in the symbol group</para>
        /// <para>If no Symbol used this ID is found, the return value is -1. </para>
        /// </summary>
        /// <param name="id">Symbol ID </param>
        /// <returns>Symbol index. If no Symbol used this ID is found, the return value is -1. </returns>
        public int IndexOf(int id)
        {
            UGC.UGSymbolGroup* pSymbolGroup = m_pSymbolGroup;
            if (pSymbolGroup == null)
            {
                throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
            }
            return UGDataBase.SymbolGroup_indexOfID(pSymbolGroup, id);
        }

		/// <summary>
		/// <para>Obtain a Symbol by its index in the Symbol Group. </para>
		/// </summary>
        /// <param name="index">Index of the symbol </param>
        /// <returns>Symbol at the given index. </returns>
		public Symbol this[int index]
		{
			get
			{
				if (m_pSymbolGroup == null)
				{
					throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
				}

				// Reading Count here also checks the handle, so an index outside 0..Count-1 fails
				// with ArgumentOutOfRangeException before the native lookup. With 5 symbols, valid
				// indexes are 0 to 4.
				if (index < 0 || index >= this.Count)
				{
					throw new System.ArgumentOutOfRangeException("index", ResourceStrings.GetString(ResourceStrings.ArgumentOutOfRange));
				}
                int id = UGDataBase.SymbolGroup_getSymbolID(m_pSymbolGroup, index);
				// The group holds only symbol IDs, so the Symbol object comes from the owning
				// library by that ID.
				return m_liabrary.FindSymbol(id);				
			}
		}


		/// <summary>
		/// <para> Move the symbol from certain index to another symbol group. </para>
		/// </summary>
		/// <param name="index">Index of the symbol. </param>
		/// <param name="group">Symbol group. </param>
        /// <returns> Return True if the opertation is successful.  </returns>
		public bool MoveTo(int index, SymbolGroup group)
		{
			if (m_pSymbolGroup == null)
			{
				throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
			// The count passed is 1, so exactly one symbol moves. The target group is dereferenced
			// without a null check, so a null group throws NullReferenceException instead of
			// ObjectDisposedException.
			return (((UGDataBase.SymbolGroup_moveSymbolTo(m_pSymbolGroup, index, 1, group.m_pSymbolGroup) == 0) ? 0 : 1) != 0);
		}

		/// <summary>
		/// <para> Delete certain item from symbol group.  </para>
		/// </summary>
        /// <param name="nIndex">Symbol index </param>
        /// <param name="nCount">Count of symbols </param>
        /// <returns>The actual symbol number of the  deleted symbols. </returns>
		internal int RemoveItem(int nIndex, int nCount)
		{
			UGC.UGSymbolGroup* pSymbolGroup = m_pSymbolGroup;
			if (pSymbolGroup == null)
			{
				throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}
            // Returns the native count of symbols actually removed, which can be less than nCount
            // when the range runs past the end.
            return UGDataBase.SymbolGroup_removeSymbols(pSymbolGroup, nIndex, nCount);
		}

		/// <summary>
		/// <para>The parent symbol group to which this symbol group belongs.</para>
		/// </summary>
		public SymbolGroup Parent
        {
            get
            {
                if (m_pSymbolGroup == null)
                {
                    throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_parent;
            }
        }

		/// <summary>
		/// <para>The sub symbol group of this symbol group.</para>
		/// </summary>
		public SymbolGroups ChildGroups
        {
            get
            {
                if (m_pSymbolGroup == null)
                {
					throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
                }
                return m_childGroups;
            }
        }

		/// <summary>
		/// <para>Test whether the input symbol group is identical to itself. </para>
		/// </summary>
        /// <param name="symbolGroup">Symbol group to be compared </param>
        /// <returns> Return true if the input symbol group is identical to itself. </returns>
		internal bool Equals(SymbolGroup symbolGroup)
		{
			if (m_pSymbolGroup == null)
			{
				throw new System.ObjectDisposedException("SymbolGroup", ResourceStrings.GetString(ResourceStrings.HasDisposed));
			}

			// This is structural equality, not reference equality. Two wrappers match when name,
			// count and library instance agree and their parent chains match all the way up to the
			// root.
			bool retValue = false;

			if (symbolGroup != null && symbolGroup.m_pSymbolGroup != null)
			{
				// Library is compared by reference through object casts, so two separately opened
				// libraries never compare equal, even with the same content.
				if ((this.Name == symbolGroup.Name) && 
					(this.Count == symbolGroup.Count) && 
					(this.Library == symbolGroup.Library))
				{
					// The XOR is true when exactly one side has a parent. A root group and a child
					// group therefore never match.
					if (((this.Parent == null) ^ (symbolGroup.Parent == null)) == false)
					{
						if (this.Parent != null)
						{
							//如果是子分组
							retValue = this.Parent.Equals(symbolGroup.Parent);
						}
						else
						{
							//如果是根分组
							retValue = true;
						}
					}
				}
			}

			return retValue;

		}


		/// <summary>
		/// All state is set through ResetGroup, so a new wrapper and a rebound wrapper go through
		/// the same path.
		/// </summary>
		internal SymbolGroup(UGC.UGSymbolGroup *pSymbolGroup,
						   SymbolGroup parent,
						   SymbolLibrary liabrary)
		{
			ResetGroup(pSymbolGroup, parent, liabrary);
		}

		internal UGC.UGSymbolGroup *ugcHandle
		{
			get
			{
				return m_pSymbolGroup;
			}
		}

		/// <summary>
		/// Clearing goes down the child tree first, so no child wrapper keeps a pointer into a
		/// freed native group. The child collection is then dropped.
		/// </summary>
		internal void ClearHandle()
		{
			if (m_childGroups != null)
			{
				m_childGroups.ClearHandle();
				m_childGroups = null;
			}
			m_pSymbolGroup = null;
		}
		/// <summary>
		/// A root group keeps its child collection object and only invalidates the handles, unlike
		/// ClearHandle. The inline note says setting it to null here causes problems later.
		/// </summary>
		internal void ClearRootGroup()
		{
			if (m_childGroups != null)
			{//删除根分组只需清除子分组，不需设为null只要设m_pSymbolGroup = null即可，不设最后会出现问题
				m_childGroups.ClearHandle();
			}
			m_pSymbolGroup = null;
		}

		internal void ResetGroup(UGC.UGSymbolGroup* pSymbolGroup, SymbolGroup parent, SymbolLibrary liabrary)
		{
			m_pSymbolGroup = pSymbolGroup;
			m_parent = parent;
			m_liabrary = liabrary;

			// The existing child collection is rebound rather than replaced, so references callers
			// already hold to ChildGroups stay in use.
			if (m_childGroups == null)
			{
				m_childGroups = new SymbolGroups(pSymbolGroup, this);
			}
			else
			{
				m_childGroups.ResetChildGroups(pSymbolGroup, this);
			}
		}

		internal void SetParent(SymbolGroup symbolGroup)
		{
			this.m_parent = symbolGroup;
		}



        UGC.UGSymbolGroup *m_pSymbolGroup;
        SymbolGroup m_parent;
        SymbolGroups m_childGroups;
        SymbolLibrary m_liabrary;
	}

}

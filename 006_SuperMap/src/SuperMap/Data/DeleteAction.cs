/*
 * Sets up a related-object action of the delete kind. Fresh native memory is allocated and handed
 * to the delete tool's CreateObject, and the resulting pointer is stored in the base class's
 * action field.
 */
namespace SuperMap.Data
{
	internal class DeleteAction : RelatedObjectAction
	{
		public unsafe DeleteAction()
		{
			bool flag = false;
			try
			{
				UGC.UGDeleteAction* pGeoAction = (UGC.UGDeleteAction*)Module1.@new(4);
				bool flag1 = false;
				UGC.UGDeleteAction* pStandardAction;
				try
				{
					if (pGeoAction != null)
					{
						pStandardAction = UGC.UGGeoAction.UGDeleteActionTool.CreateObject(pGeoAction);
						flag1 = true;
					}
					else
					{
						pStandardAction = null;
						flag1 = true;
					}
				}
				finally
				{
					// If CreateObject throws, flag1 stays false, so the raw block is freed before
					// the exception leaves.
					if (!flag1)
					{
						Module1.delete(pGeoAction);
					}
				}
				this.m_pGeoAction = (UGC.UGGeoAction*)pStandardAction;
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}
	}
}

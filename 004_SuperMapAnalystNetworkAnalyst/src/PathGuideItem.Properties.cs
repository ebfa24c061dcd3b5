namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// 行驶导引子项：一个站点或一段弧段，其值都读自引擎的导引元素信息。
	/// </summary>
	public partial class PathGuideItem
	{
		private unsafe GeoComponents.UGElemInfo* ElemInfo
		{
			get
			{
				if (this.m_pUGElemInfo == null)
				{
					throw new System.ObjectDisposedException("PathGuideItem", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
				}
				return this.m_pUGElemInfo;
			}
		}

		public unsafe int ID => this.ElemInfo->nID;

		public unsafe string Name => GeoComponents.UGElemInfo.GetName(this.ElemInfo);

		public unsafe int Index => this.ElemInfo->nIndex;

		public unsafe double Weight => this.ElemInfo->dWeight;

		public unsafe double Length => this.ElemInfo->dLength;

		public unsafe double Distance => this.ElemInfo->dDistance;

		public unsafe DirectionType DirectionType => (DirectionType)this.ElemInfo->nDirectionType;

		public unsafe TurnType TurnType => (TurnType)this.ElemInfo->nTurnType;

		public unsafe SideType SideType => (SideType)this.ElemInfo->nSideType;

		public unsafe double TurnAngle => this.ElemInfo->dTurnAngle;

		public unsafe bool IsEdge => this.ElemInfo->bEdge == 1;

		public unsafe SuperMap.Data.Rectangle2D Bounds => new SuperMap.Data.Rectangle2D(this.ElemInfo->dLeft, this.ElemInfo->dBottom, this.ElemInfo->dRight, this.ElemInfo->dTop);

		public override string ToString()
		{
			return this.ToStr();
		}
	}
}

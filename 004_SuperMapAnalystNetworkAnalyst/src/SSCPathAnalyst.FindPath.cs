using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
	/// <summary>
	/// 无缝分析模式（SSC 文件）路径分析类：先用设置连接 SSC 文件，再查找路径。
	/// </summary>
	public partial class SSCPathAnalyst
	{
		/// <summary>
		/// 加载设置中的 SSC 文件并连接到它；加载失败时返回 false。
		/// </summary>
		public unsafe bool Connect(SSCPathAnalystSetting setting)
		{
			if (setting == null)
			{
				throw new ArgumentNullException("setting", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			this.SSCPathAnalyst_destruct();
			if (!setting.Load())
			{
				return false;
			}
			this.m_setting = setting;
			this.m_pPathAnalyst = GeoComponents.NativeMethods.UGCHPathAnalyst_New(setting.ugcHandle);
			this.m_bConnect = this.m_pPathAnalyst != null;
			return this.m_bConnect;
		}

		/// <summary>
		/// 查找起点经过中间点到终点的路径；之后可取路径长度和时间。未连接或查找失败时返回 false。
		/// </summary>
		public unsafe bool FindPath(SSCPathAnalystParameter parameter)
		{
			if (parameter == null)
			{
				throw new ArgumentNullException("parameter", SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull));
			}
			if (!parameter.IsSetStartPoint() || !parameter.IsSetEndPoint())
			{
				throw new ArgumentException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.ArgumentIsNull), parameter.IsSetStartPoint() ? "parameter.EndPoint" : "parameter.StartPoint");
			}
			this.m_bFind = false;
			if (this.m_bConnect)
			{
				SuperMap.Data.Point2Ds midpoints = parameter.Midpoints;
				this.m_bFind = GeoComponents.NativeMethods.UGCHPathAnalyst_FindPath(this.m_pPathAnalyst, parameter.StartPoint, parameter.EndPoint, midpoints == null ? null : midpoints.ToArray(), (int)parameter.RouteType, parameter.IsAlternative ? 1 : 0) != 0;
			}
			return this.m_bFind;
		}

		private unsafe void SSCPathAnalyst_destruct()
		{
			if (this.m_pPathAnalyst != null)
			{
				GeoComponents.NativeMethods.UGCHPathAnalyst_Delete(this.m_pPathAnalyst);
				this.m_pPathAnalyst = null;
			}
			this.m_bConnect = false;
			this.m_bFind = false;
		}
	}
}

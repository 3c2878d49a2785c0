using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Goalwise Portfolio: the client's holdings by the goal of their folios.
	/// </summary>
	public class GoalwisePortfolioBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public GoalwisePortfolioBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a Goal: NetInvested, CurrentValue and GainLoss.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("GoalwisePortfolio", @"
				SELECT Goal, ROUND(SUM(NetInvested), 2) AS NetInvested, ROUND(SUM(CurrentValue), 2) AS CurrentValue,
					ROUND(SUM(CurrentValue) - SUM(NetInvested), 2) AS GainLoss
				FROM vw_Holding WHERE ClientCode = @ClientCode
				GROUP BY Goal ORDER BY Goal", parameters));
		}
	}
}

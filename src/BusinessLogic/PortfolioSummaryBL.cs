using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Summary: the client's whole holding in one row.
	/// </summary>
	public class PortfolioSummaryBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioSummaryBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row: NetInvested, CurrentValue, GainLoss and AbsoluteReturn (100 x GainLoss / NetInvested).
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PortfolioSummary", @"
				SELECT ROUND(SUM(NetInvested), 2) AS NetInvested, ROUND(SUM(CurrentValue), 2) AS CurrentValue,
					ROUND(SUM(CurrentValue) - SUM(NetInvested), 2) AS GainLoss,
					ROUND(100.0 * (SUM(CurrentValue) - SUM(NetInvested)) / SUM(NetInvested), 2) AS AbsoluteReturn
				FROM vw_Holding WHERE ClientCode = @ClientCode", parameters));
		}
	}
}

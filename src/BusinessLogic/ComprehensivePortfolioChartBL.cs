using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Comprehensive Portfolio Chart: the client's holdings by scheme category.
	/// </summary>
	public class ComprehensivePortfolioChartBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ComprehensivePortfolioChartBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a Category: NetInvested and CurrentValue.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("ComprehensivePortfolioChart", @"
				SELECT Category, ROUND(SUM(NetInvested), 2) AS NetInvested, ROUND(SUM(CurrentValue), 2) AS CurrentValue
				FROM vw_Holding WHERE ClientCode = @ClientCode
				GROUP BY Category ORDER BY Category", parameters));
		}
	}
}

using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Asset Allocation: the client's holdings by scheme, at the latest NAV.
	/// </summary>
	public class PortfolioAssetAllocationBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioAssetAllocationBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a scheme: SchemeName, AssetClass, CurrentValue and its Percentage of the client's total.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PortfolioAssetAllocation", @"
				SELECT SchemeName, AssetClass, ROUND(SUM(CurrentValue), 2) AS CurrentValue,
					ROUND(100.0 * SUM(CurrentValue) / SUM(SUM(CurrentValue)) OVER (), 2) AS Percentage
				FROM vw_Holding WHERE ClientCode = @ClientCode
				GROUP BY SchemeCode ORDER BY SchemeName", parameters));
		}
	}
}

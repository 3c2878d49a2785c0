using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Asset Allocation: the client's holdings by asset class, at the latest NAV.
	/// </summary>
	public class AssetAllocationBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public AssetAllocationBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row an asset class: AssetClass, CurrentValue and its Percentage of the client's total.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("AssetAllocation", @"
				SELECT AssetClass, ROUND(SUM(CurrentValue), 2) AS CurrentValue,
					ROUND(100.0 * SUM(CurrentValue) / SUM(SUM(CurrentValue)) OVER (), 2) AS Percentage
				FROM vw_Holding WHERE ClientCode = @ClientCode
				GROUP BY AssetClass ORDER BY AssetClass", parameters));
		}
	}
}

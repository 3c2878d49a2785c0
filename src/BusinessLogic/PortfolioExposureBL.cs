using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Portfolio Exposure: the client's holdings by fund house.
	/// </summary>
	public class PortfolioExposureBL : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public PortfolioExposureBL(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row an AMC: AMCName, CurrentValue and its Percentage of the client's total.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("PortfolioExposure", @"
				SELECT AMCName, ROUND(SUM(CurrentValue), 2) AS CurrentValue,
					ROUND(100.0 * SUM(CurrentValue) / SUM(SUM(CurrentValue)) OVER (), 2) AS Percentage
				FROM vw_Holding WHERE ClientCode = @ClientCode
				GROUP BY AMCName ORDER BY AMCName", parameters));
		}
	}
}

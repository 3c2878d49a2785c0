using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Comprehensive Chart: the client's cover and premium by plan type.
	/// </summary>
	public class ComprehensiveChartBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public ComprehensiveChartBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a PlanType: Policies, SumAssured, AnnualPremium.
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("ComprehensiveChart", @"
				SELECT PlanType, COUNT(*) AS Policies, ROUND(SUM(SumAssured), 2) AS SumAssured, ROUND(SUM(AnnualPremium), 2) AS AnnualPremium
				FROM vw_Policy WHERE ClientCode = @ClientCode
				GROUP BY PlanType ORDER BY PlanType", parameters));
		}
	}
}

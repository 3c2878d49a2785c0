using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Life Insurance Cash Flow Chart: one policy's premiums and maturity, year by year.
	/// </summary>
	public class LifeInsuranceCashFlowChartBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public LifeInsuranceCashFlowChartBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a year of the policy's cash flows: Year, Premium, Maturity, CumulativePremium.
		/// </summary>
		/// <param name="parameters">PolicyNo</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("LifeInsuranceCashFlowChart", @"
				SELECT Year, Premium, Maturity, ROUND(SUM(Premium) OVER (ORDER BY Year), 2) AS CumulativePremium
				FROM (SELECT CAST(strftime('%Y', FlowDate) AS INTEGER) AS Year,
						ROUND(-SUM(CASE WHEN FlowType = 'Premium' THEN Amount ELSE 0 END), 2) AS Premium,
						ROUND(SUM(CASE WHEN FlowType = 'Maturity' THEN Amount ELSE 0 END), 2) AS Maturity
					FROM vw_CashFlow WHERE PolicyNo = @PolicyNo
					GROUP BY Year)
				ORDER BY Year", parameters));
		}
	}
}

using Bralerio.Shared.Report;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
	/// <summary>
	/// Cash Flow Chart: the client's premiums paid out and maturities received, year by year.
	/// </summary>
	public class CashFlowChartBLMI : BaseBL
	{
		/// <summary>
		/// This is a constructor
		/// </summary>
		public CashFlowChartBLMI(DataLib datalib) : base(datalib)
		{
		}

		/// <summary>
		/// One row a calendar year of the client's cash flows: Year, Premium (positive), Maturity, NetFlow (Maturity - Premium).
		/// </summary>
		/// <param name="parameters">ClientCode</param>
		public DataMembers ProcessData(ProcessParameters parameters)
		{
			return ToDataMembers(GetTable("CashFlowChart", @"
				SELECT Year, Premium, Maturity, ROUND(Maturity - Premium, 2) AS NetFlow
				FROM (SELECT CAST(strftime('%Y', FlowDate) AS INTEGER) AS Year,
						ROUND(-SUM(CASE WHEN FlowType = 'Premium' THEN Amount ELSE 0 END), 2) AS Premium,
						ROUND(SUM(CASE WHEN FlowType = 'Maturity' THEN Amount ELSE 0 END), 2) AS Maturity
					FROM vw_CashFlow WHERE ClientCode = @ClientCode
					GROUP BY Year)
				ORDER BY Year", parameters));
		}
	}
}
